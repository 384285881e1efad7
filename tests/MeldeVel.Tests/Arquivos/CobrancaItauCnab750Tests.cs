using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Itaú Pix CNAB 750 return through ContaCorrenteCobranca: the trailer carries the ISPB at
    /// columns 5-12, after the two-digit service type.
    /// </summary>
    public class CobrancaItauCnab750Tests
    {
        [Fact]
        public void RetornoReconheceOTrailer()
        {
            var conta = CnabTeste.Conta("341_COB_PIX", "341", "1234", "0012345", "6", "109");
            var header = CnabTeste.Linha(750, (1, "02RETORNO01PIX"), (27, "60701190"), (156, "04032025"), (745, "000001"));
            var trailer = CnabTeste.Linha(750, (1, "920160701190"), (18, "000000000000002"), (745, "000002"));
            var arquivo = CnabTeste.ArquivoTemporario(header, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new System.DateTime(2025, 3, 4), conta.DataDoArquivo);
        }
    }
}
