using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Ribeirão Preto (bank 741) CNAB 400 collection through ContaCorrenteCobranca.</summary>
    public class CobrancaRibeiraoPretoCnab400Tests
    {
        /// <summary>
        /// The invoice record (type 4) holds each invoice's number, value, date and key in its own columns, and reads
        /// back as written.
        /// </summary>
        [Fact]
        public void RemessaGravaASegundaNotaFiscalNasSuasColunas()
        {
            var notas = CnabTeste.RegistroDeNotasFiscais("741_CNAB400", "741");
            Assert.Equal(400, notas.Length);
            Assert.Equal("1002", CnabTeste.Colunas(notas, 82, 96).Trim());
            Assert.Equal("0000000005000", CnabTeste.Colunas(notas, 97, 109));
            Assert.Equal("21022025", CnabTeste.Colunas(notas, 110, 117));
            Assert.Equal(new string('2', 44), CnabTeste.Colunas(notas, 118, 161));
            var engine = new FileHelperEngine<RibeiraoPretoCob400RegistroNFE>();
            var lido = engine.ReadString(notas).Single();
            Assert.Equal(notas, engine.WriteString(new[] { lido }).TrimEnd('\r', '\n'));
        }
    }
}
