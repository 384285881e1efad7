using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros.Retorno;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Miradex (bank 712) CNAB 400 collection records, at the columns of the 400-column layout.</summary>
    public class CobrancaMiradexCnab400Tests
    {
        /// <summary>
        /// The return trailer opens with type, operation, service and bank (columns 1-7), then the count and total of
        /// simple collection at 18-25 and 26-39; the sequence closes the line.
        /// </summary>
        [Fact]
        public void RetornoLeOTrailerNasColunasDoLayout()
        {
            var linha = CnabTeste.Linha(400, (1, "9201712"), (18, "00000002"), (26, "00000000030000"), (395, "000004"));
            var trailer = new FileHelperEngine<BancoMiradexCob400TrailerRetorno>().ReadString(linha).Single();
            Assert.Equal("9", trailer.TipoDeRegistro);
            Assert.Equal("2", trailer.Operacao);
            Assert.Equal("01", trailer.TipoDeServico);
            Assert.Equal("712", trailer.Banco);
            Assert.Equal("00000002", trailer.TitulosCobrancaSimples);
            Assert.Equal("00000000030000", trailer.TotalCobrancaSimples);
            Assert.Equal("000004", trailer.SequencialRegistro);
        }
    }
}
