using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Santander CNAB 400 through ContaCorrenteCobranca: the return header's movement date, the
    /// remittance's record types in column 1 with the sequence in columns 395 to 400, and the BBM
    /// remittance header's literals and system id in their columns.
    /// </summary>
    public class CobrancaSantanderCnab400Tests
    {
        [Fact]
        public void RetornoLeADataDoArquivoDoHeader()
        {
            var conta = CnabTeste.Conta("033_Cnab400", "033", "1234", "12345678", "9", "1");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (47, "EMPRESA TESTE LTDA"),
                (77, "033SANTANDER"), (95, "040325"), (395, "000001"));
            var arquivo = CnabTeste.ArquivoTemporario(header, CnabTeste.Linha(400, (1, "9201033"), (395, "000002")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
        }

        /// <summary>
        /// Every remittance record (header 0, detail 1, Pix 8, trailer 9) has its type in column 1
        /// and its sequence in columns 395-400; a detail with an invoice key carries the key in
        /// columns 401-444.
        /// </summary>
        [Theory]
        [InlineData(false, 400)]
        [InlineData(true, 444)]
        public void RemessaGravaOTipoDeRegistroNaColuna1EASequenciaNasColunas395A400(bool comNotaFiscal, int larguraDoDetalhe)
        {
            var conta = CnabTeste.Conta("033_Cnab400", "033", "1234", "12345678", "9", "1");
            conta.OutrasInformacoes1 = "12345678901234567890";
            conta.OutrasInformacoes3 = "01";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.ChavePix = "pix@empresa.com.br";
            documento.TipoChavePix = 2;
            documento.GerarRegistroNotaFiscalNaRemessa = comNotaFiscal;
            documento.NotasFiscais.Add(new NotaFiscal { Numero = "1001", Chave = new string('1', 44) });
            conta.DocumentosCobranca.Add(documento);

            var linhas = CnabTeste.Remessa(conta);

            Assert.Equal(new[] { "0", "1", "8", "9" }, linhas.Select(l => l.Substring(0, 1)));
            Assert.Equal(new[] { 400, larguraDoDetalhe, 400, 400 }, linhas.Select(l => l.Length));
            Assert.Equal(new[] { "000001", "000002", "000003", "000004" }, linhas.Select(l => CnabTeste.Colunas(l, 395, 400)));
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(linhas[0], 1, 19));
            Assert.Equal("0211222333000181", CnabTeste.Colunas(linhas[1], 2, 17));
            Assert.Equal("0000000015000033", CnabTeste.Colunas(linhas[1], 127, 142));
            Assert.Equal("000004", CnabTeste.Colunas(linhas[3], 2, 7));
            if (comNotaFiscal)
                Assert.Equal(new string('1', 44), CnabTeste.Colunas(linhas[1], 401, 444));
        }

        /// <summary>
        /// The BBM remittance header opens with the record type, operation and literals
        /// (columns 1-26), has "MX" in columns 109-110 before the remittance number, and ends with
        /// its sequence.
        /// </summary>
        [Fact]
        public void RemessaBbmGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("033_CNAB400_BBM", "033", "1234", "12345678", "9", "1");
            conta.OutrasInformacoes3 = "1234567";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);

            var header = CnabTeste.Remessa(conta)[0];

            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA       00000000000004567890", CnabTeste.Colunas(header, 1, 46));
            Assert.Equal("033SANTANDER", CnabTeste.Colunas(header, 77, 88));
            Assert.Equal("MX0000007", CnabTeste.Colunas(header, 109, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
