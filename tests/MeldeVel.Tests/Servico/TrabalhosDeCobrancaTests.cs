using System;
using System.IO;
using System.Linq;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>The collection jobs, each run as `MeldeVel.Service.exe --mult-...` runs it, on a migrated and seeded company (EmpresaDosServicos).</summary>
    [Collection("ObberelDI")]
    public class TrabalhosDeCobrancaTests
    {
        static string Pasta(string nome) => Path.Combine(Path.GetTempPath(), "meldevel-" + nome + "-" + Guid.NewGuid().ToString("N"));

        static object Valor(MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao, string sql) => BancoDeTeste.Escalar(conexao, conexao.CompanyDb, sql);

        /// <summary>
        /// The contract's boletos go into a CNAB 400 file in its remittance folder and are marked sent; a run that fails
        /// (the folder isn't there yet) leaves no open remittance holding them, so the next run sends them.
        /// </summary>
        [Fact]
        public void Remessa_de_cobranca_gera_o_arquivo_CNAB_e_marca_os_boletos_enviados()
        {
            var conexao = EmpresaDosServicos.Nova("SBOREMESSA");
            var pasta = Pasta("remessa");
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-geracao-remessa-cobranca", pasta);
            var remessas = Path.Combine(pasta, "remessas");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContractBank\" SET \"DirectoryPathOfRemittance\" = '{remessas}' WHERE \"ID\" = 1");

            Assert.NotNull(Record.Exception(() => EmpresaDosServicos.Executar(servico)));
            Assert.Equal(0L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_RemittanceBillOfExchange\"")));
            Assert.Equal(0L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_Remittance\"")));

            Directory.CreateDirectory(remessas);
            EmpresaDosServicos.Executar(servico);

            var linhas = File.ReadAllLines(Assert.Single(Directory.GetFiles(remessas, "CB*.REM")));
            Assert.Equal(4, linhas.Length);
            Assert.Contains("ITAU", linhas[0]);
            Assert.Contains("11222333000181", linhas[1]);
            Assert.Contains("44555666000172", linhas[2]);
            Assert.Equal(2L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_BillOfExchange\" WHERE \"Status\" = 2")));
        }
    }
}
