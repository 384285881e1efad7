using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Itaú CNAB 400 remittances through ContaCorrenteCobranca, at the columns of the 400-column layout.
    /// </summary>
    public class CobrancaItauCnab400Tests
    {
        /// <summary>
        /// A one-digit instruction code gets its leading zero at columns 157-158 (and 159-160 for the second code).
        /// </summary>
        [Theory]
        [InlineData("341_Cnab400", "0705")]
        [InlineData("341_Cnab400Vnd", "07  ")]
        public void RemessaGravaInstrucaoDeUmDigitoComZeroAEsquerda(string layout, string colunas157a160)
        {
            var conta = CnabTeste.Conta(layout, "341", "1234", "12345", "6", "109");
            var documento = CnabTeste.Documento();
            documento.CodigoInstrucao1 = "7";
            documento.CodigoInstrucao2 = "5";
            conta.DocumentosCobranca.Add(documento);
            var detalhe = CnabTeste.Remessa(conta).Single(l => l.StartsWith("1"));
            Assert.Equal(colunas157a160, CnabTeste.Colunas(detalhe, 157, 160));
        }

        /// <summary>
        /// The discount-of-duplicates (Ddp) remittance header opens with its type "0" and operation "1", and has the
        /// bank 341 at columns 77-79 and the date at 95-100.
        /// </summary>
        [Fact]
        public void DdpRemessaGravaOHeaderNasColunas()
        {
            var conta = CnabTeste.Conta("341_Cnab400Ddp", "341", "1234", "12345", "6", "352");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA04EMPRESTIMO     123400123456", CnabTeste.Colunas(header, 1, 38));
            Assert.StartsWith("EMPRESA TESTE LTDA", CnabTeste.Colunas(header, 47, 76));
            Assert.Equal("341BANCO ITAU SA  " + DateTime.Today.ToString("ddMMyy"), CnabTeste.Colunas(header, 77, 100));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }

        /// <summary>
        /// Every Ddp remittance record carries its type in column 1 and its sequence at 395-400; the detail has the
        /// wallet type at 108 and the occurrence at 109-110, and the e-mail record has the address from column 2.
        /// </summary>
        [Fact]
        public void DdpRemessaGravaODetalheOEmailEOTrailerNasColunas()
        {
            var conta = CnabTeste.Conta("341_Cnab400Ddp", "341", "1234", "12345", "6", "352");
            conta.Carteira.Tipo = "D";
            var documento = CnabTeste.Documento();
            documento.TipoEmissaoDistribuicaoTituloEnum = TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail;
            documento.Sacado.EnderecoDeEmail = "jose@exemplo.com";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.Equal(new[] { "0", "1", "5", "9" }, linhas.Select(l => l.Substring(0, 1)));
            Assert.Equal(new[] { "000001", "000002", "000003", "000004" }, linhas.Select(l => CnabTeste.Colunas(l, 395, 400)));
            Assert.Equal("10211222333000181", CnabTeste.Colunas(linhas[1], 1, 17));
            Assert.Equal("D01NF1001", CnabTeste.Colunas(linhas[1], 108, 116));
            Assert.Equal("0303250000000015000341", CnabTeste.Colunas(linhas[1], 121, 142));
            Assert.StartsWith("jose@exemplo.com ", CnabTeste.Colunas(linhas[2], 2, 121));
        }
    }
}
