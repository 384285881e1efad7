/*
 * Tests the Tornevio automatic-debit (CNAB 150) remittance. GeraArquivoDeRemessa writes the file
 * to a temporary path, and the test reads it back as raw bytes to check that the very first byte
 * is the header's 'A'.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Tornevio CNAB 150 automatic-debit remittance through ContaCorrenteCobranca, whose writer
    /// rewrites the file to drop the last line break.
    /// </summary>
    public class CobrancaTornevioCnab150Tests
    {
        [Fact]
        public void RemessaComecaPeloHeaderSemMarcaDeOrdemDeBytes()
        {
            var conta = CnabTeste.Conta("756_DebitoCC", "756", "1234", "123456", "7", "01");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // The payer's own account (agency, number and digit) is set on the document.
            documento.ContaCorrenteSacado = new IdentificacaoDaContaCorrente { NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "1" };
            conta.DocumentosCobranca.Add(documento);
            // A GUID in "N" format gives each run its own file name in the temp directory.
            var arquivo = Path.Combine(Path.GetTempPath(), "rem_" + Guid.NewGuid().ToString("N") + ".txt");

            conta.GeraArquivoDeRemessa(arquivo);

            // The file is read as bytes, because reading it as text could skip a byte-order mark
            // at the start of the file.
            var bytes = File.ReadAllBytes(arquivo);
            File.Delete(arquivo);
            // With a UTF-8 byte-order mark the first byte would be 0xEF rather than 'A'.
            Assert.Equal((byte)'A', bytes[0]);
        }
    }
}
