using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Banco ABC (bank 246) CNAB 400 collection through ContaCorrenteCobranca.</summary>
    public class CobrancaAbcCnab400Tests
    {
        /// <summary>
        /// The invoice record (type 4) holds each invoice's value with two implied decimals, and
        /// the record reads back as written.
        /// </summary>
        [Fact]
        public void RegistroDeNotasFiscaisGravaELeOsValoresDasNotas()
        {
            var notas = CnabTeste.RegistroDeNotasFiscais("246_CNAB400", "246");
            Assert.Equal(400, notas.Length);
            Assert.Equal("0000000010000", CnabTeste.Colunas(notas, 17, 29));
            Assert.Equal("20022025", CnabTeste.Colunas(notas, 30, 37));
            Assert.Equal("0000000005000", CnabTeste.Colunas(notas, 97, 109));
            var engine = new FileHelperEngine<BancoAbcCob400RegistroNFE>();
            var lido = engine.ReadString(notas).Single();
            Assert.Equal(notas, engine.WriteString(new[] { lido }).TrimEnd('\r', '\n'));
        }
    }
}
