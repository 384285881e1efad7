/*
 * Round-trips a bank return configuration with its reasons through DbMeldeVel inside a
 * SqliteDaSessao. A save writes the child reasons and gives them the parent's ID. A second
 * configuration with the same fields is refused with a message. Marking the record Removed and
 * saving deletes the configuration together with its reasons.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using Obberel.DI;
using Xunit;

namespace MeldeVel.Tests.ObberelDI
{
    /// <summary>
    /// xUnit runs tests that share a collection one after another, never in parallel with each
    /// other.
    /// </summary>
    [Collection("ObberelDI")]
    public class ConfiguracaoDoRetornoTests
    {
        /// <summary>
        /// Builds a fresh, unsaved configuration; calling it twice yields two objects with
        /// identical fields, which the duplicate check relies on.
        /// </summary>
        private static ReturnBankConfiguration Liquidacao()
        {
            var config = DbMeldeVel.CreateObject<ReturnBankConfiguration>();
            config.Bank = 341;
            config.OccurrenceCode = 6;
            config.OccurrenceName = "Liquidação";
            config.ModeIdEnum = BoeModeEnum.Normal;
            config.BoeStatusIdEnum = BoeStatusEnum.Downloaded;
            return config;
        }

        private static ReturnBankConfigurationReason Motivo(string codigo, int prioridade) => new ReturnBankConfigurationReason
        {
            ReasonId = codigo, ReasonName = "Motivo " + codigo, Priority = prioridade,
            StatusEnum = BoeStatusEnum.Downloaded, ModeEnum = BoeModeEnum.Normal
        };

        [Fact]
        public void ConfiguracaoGravaSeusMotivosRecusaRepetidaERemoveJunto()
        {
            // Both tables are created inside this using block, before anything is saved, so the
            // test works only on what it builds here.
            using (new SqliteDaSessao())
            {
                DbMeldeVel.CreateObject<ReturnBankConfiguration>().Create();
                DbMeldeVel.CreateObject<ReturnBankConfigurationReason>().Create();

                var config = Liquidacao();
                config.Reasons.Add(Motivo("01", 1));
                config.Reasons.Add(Motivo("02", 2));
                DbMeldeVel.Save(config);

                var lida = DbMeldeVel.GetByKey<ReturnBankConfiguration>(config.ID, "Configuração");
                Assert.Equal("Liquidação", lida.OccurrenceName);
                Assert.Equal(BoeStatusEnum.Downloaded, lida.BoeStatusIdEnum);
                // Expects the reasons back in the order they were added, 01 then 02.
                Assert.Equal(new[] { "01", "02" }, lida.Reasons.ConvertAll(r => r.ReasonId));
                Assert.All(lida.Reasons, r => Assert.Equal(config.ID, r.ReturnConfigId));

                // The ?. turns "no exception" into a null message, so a save that succeeds fails
                // the Equal instead of throwing here.
                var repetida = Record.Exception(() => DbMeldeVel.Save(Liquidacao()));
                Assert.Equal("Já existe essa configuração cadastrada", repetida?.Message);

                // Removal goes through Save with the state flag, not a separate delete call, and
                // it must empty the reason table as well.
                lida.StateRecord = eState.Removed;
                DbMeldeVel.Save(lida);
                Assert.Empty(DbMeldeVel.GetAll<ReturnBankConfiguration>());
                Assert.Empty(DbMeldeVel.GetAll<ReturnBankConfigurationReason>());
            }
        }
    }
}
