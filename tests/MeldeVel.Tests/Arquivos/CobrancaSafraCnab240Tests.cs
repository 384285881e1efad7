/*
 * Tests the Safra CNAB 240 remittance. When a document asks the bank to issue and e-mail the slip,
 * the remittance must contain a Y segment of type 03 with the payer's e-mail in columns 20-69.
 */
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Safra CNAB 240 remittance through ContaCorrenteCobranca: a slip the bank e-mails gets the
    /// optional Y-03 segment with the payer's address.
    /// </summary>
    public class CobrancaSafraCnab240Tests
    {
        [Fact]
        public void RemessaGravaOEmailDoSegmentoY03AlinhadoAEsquerda()
        {
            var conta = CnabTeste.Conta("422_Cnab240", "422", "1234", "12345678", "9", "01");
            // CarregarLicenca is called on the account before any document is added or the
            // remittance is generated.
            conta.CarregarLicenca();
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // This emission type, together with the payer's e-mail below, is what the test expects
            // to produce the Y-03 segment.
            documento.TipoEmissaoDistribuicaoTituloEnum = TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail;
            documento.Sacado.EnderecoDeEmail = "jose@exemplo.com.br";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // Three checks pick out this line: record type 3 in column 8, segment Y in column 14
            // and "03" in columns 18-19. Single fails if the segment is missing or repeated.
            var segmentoY03 = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "Y" && l.Substring(17, 2) == "03");
            // The e-mail is left-aligned and space-padded to the 50 columns 20-69.
            Assert.Equal("jose@exemplo.com.br".PadRight(50), CnabTeste.Colunas(segmentoY03, 20, 69));
        }
    }
}
