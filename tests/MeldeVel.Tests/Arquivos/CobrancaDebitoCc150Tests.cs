using System;
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// The generic Febraban 150 automatic debit return (999_Cnab150) read through ContaCorrenteCobranca: every
    /// record carries its letter in column 1.
    /// </summary>
    public class CobrancaDebitoCc150Tests
    {
        private static readonly string Header = CnabTeste.Linha(150, (1, "A2"), (3, "12345"), (23, "EMPRESA TESTE LTDA"),
            (43, "041BANRISUL"), (66, "2025030400000705DEBITO AUTOMATICO"));

        private static readonly string Trailer = CnabTeste.Linha(150, (1, "Z000002" + "00000000000000000"));

        [Fact]
        public void RetornoLeOHeaderComALetraNaColuna1()
        {
            var conta = CnabTeste.Conta("999_Cnab150", "999", "1234", "123456", "7", "00");
            var arquivo = CnabTeste.ArquivoTemporario(Header, Trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("041", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
        }
    }
}
