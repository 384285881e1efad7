/*
 * Reads the generic Febraban 150 automatic debit return, with a shared header and trailer framing
 * each file. One test reads only those two lines and checks the bank and file date taken from the
 * header. The other adds one record of each letter B, C, F, H, J and T, and expects exactly one
 * debit document, the B record, with its fields split at the right columns.
 */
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
        /// <summary>
        /// "041" at column 43 becomes Banco, and the text at column 66 starts with "20250304",
        /// which is read as DataDoArquivo 2025-03-04.
        /// </summary>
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

        [Fact]
        public void RetornoLeOsRegistrosDeDetalheComALetraNaColuna1()
        {
            var conta = CnabTeste.Conta("999_Cnab150", "999", "1234", "123456", "7", "00");
            // The padded company client id, agency "4321" and bank client id lie back to back, and
            // the B, C, F and H records share them. The assertions below therefore check where
            // each field starts and ends.
            const string cliente = "CLIENTE0001              " + "4321" + "00000000098765";
            // "20250303" right after the client block becomes DataMovimento, and "2" at column 150
            // becomes CodigoMovimento 2.
            var movimento = CnabTeste.Linha(150, (1, "B" + cliente + "20250303"), (150, "2"));
            var ocorrencia = CnabTeste.Linha(150, (1, "C" + cliente + "CONTA ENCERRADA"), (150, "0"));
            var debito = CnabTeste.Linha(150, (1, "F" + cliente + "20250303" + "000000000015000" + "00" + "55"), (150, "0"));
            var alteracao = CnabTeste.Linha(150, (1, "H" + cliente + "CLIENTE0002"), (150, "0"));
            var confirmacao = CnabTeste.Linha(150, (1, "J000007" + "20250304" + "000004" + "00000000000015000" + "20250305"));
            var totais = CnabTeste.Linha(150, (1, "T000001" + "00000000000015000"));
            var trailer = CnabTeste.Linha(150, (1, "Z000008" + "00000000000015000"));
            var arquivo = CnabTeste.ArquivoTemporario(Header, movimento, ocorrencia, debito, alteracao, confirmacao, totais, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            // Single passes only if the C, F, H, J and T records add nothing to
            // DocumentosDebitoCc.
            var documento = Assert.Single(conta.DocumentosDebitoCc);
            Assert.Equal("B", documento.TipoDeRegistro);
            Assert.Equal("CLIENTE0001", documento.IdClienteEmpresa.Trim());
            Assert.Equal("4321", documento.AgenciaDebito);
            Assert.Equal("00000000098765", documento.IdClienteNoBanco);
            Assert.Equal(new DateTime(2025, 3, 3), documento.DataMovimento);
            Assert.Equal(2, documento.CodigoMovimento);
        }
    }
}
