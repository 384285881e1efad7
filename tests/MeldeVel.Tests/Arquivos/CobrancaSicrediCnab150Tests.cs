/*
 * Checks Sicredi 150-column automatic debit in both directions through the shared CnabTeste
 * helpers. A remittance is generated from an account with one document and sliced by 1-based
 * inclusive columns. A return is written to a temporary file, read with LeiaArquivoDeRetorno, and
 * checked through the account's properties and its single occurrence.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Sicredi CNAB 150 automatic debit through ContaCorrenteCobranca: every record carries its
    /// letter (A, B, E, F, Z) in column 1 and its fields at FEBRABAN's columns.
    /// </summary>
    public class CobrancaSicrediCnab150Tests
    {
        /// <summary>
        /// Each case gives a record index (0, 1 and 2 start with the letters A, E and Z), a column
        /// span and the text expected there. The account is rebuilt for every case, so the cases
        /// share no state.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 12, "A1CONVENIO01")]
        [InlineData(0, 43, 52, "748SICREDI")]
        [InlineData(0, 74, 98, "00000704DEBITO AUTOMATICO")]
        [InlineData(1, 1, 7, "E987651")]
        [InlineData(1, 27, 30, "4321")]
        [InlineData(1, 45, 71, "20250303" + "000000000015000" + "03" + "55")]
        [InlineData(2, 1, 24, "Z000003" + "00000000000015000")]
        public void RemessaGravaCadaCampoNaSuaColuna(int registro, int de, int ate, string esperado)
        {
            var conta = CnabTeste.Conta("748_DebitoCC150", "748", "1234", "123456", "7", "1");
            conta.ContaCedente.DigitoVerificadorDaAgencia = "02";
            // OutrasInformacoes2 is the text that appears in header columns 3-12, right after A1.
            conta.OutrasInformacoes2 = "CONVENIO01";
            var documento = CnabTeste.Documento();
            // The payer's account 98765 with digit 1 gives E987651 in detail columns 1-7, and its
            // agency 4321 fills columns 27-30.
            documento.ContaCorrenteSacado = new IdentificacaoDaContaCorrente { NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "1" };
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(150, l.Length));
            Assert.Equal(esperado, CnabTeste.Colunas(linhas[registro], de, ate));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RetornoLeODebitoEfetuadoNasColunasDoLayout(bool comRegistroB)
        {
            var conta = CnabTeste.Conta("748_DebitoCC150", "748", "1234", "123456", "7", "1");
            var header = CnabTeste.Linha(150, (1, "A2CONVENIO01"), (23, "EMPRESA TESTE LTDA"), (43, "748SICREDI"),
                (66, "2025030400000704DEBITO AUTOMATICO"));
            var optante = CnabTeste.Linha(150, (1, "B987651"), (27, "4321987651"), (45, "20250301"), (150, "1"));
            // Columns 45-71 hold the date 20250303 and the value 000000000015000, which is 150.00
            // with two implied decimals. They also hold 00, read back as OcorrenciaCodigo, and 55,
            // read back as NumeroControle.
            var detalhe = CnabTeste.Linha(150, (1, "F987651"), (27, "4321987651"),
                (45, "20250303" + "000000000015000" + "00" + "55"), (150, "0"));
            var trailer = CnabTeste.Linha(150, (1, "Z000003" + "00000000000015000"));
            var arquivo = comRegistroB
                ? CnabTeste.ArquivoTemporario(header, optante, detalhe, trailer)
                : CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("748", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            // Assert.Single holds in both cases, so the B record adds no occurrence of its own.
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("00", lida.OcorrenciaCodigo);
            Assert.Equal("4321", lida.Agencia);
            Assert.Equal(150.00m, lida.ValorCredito);
            Assert.Equal("55", lida.NumeroControle);
            Assert.True(lida.Pagamento);
        }
    }
}
