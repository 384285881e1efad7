/*
 * Writes a Banco Inter remittance holding one TED and checks how the TED's two-character purpose
 * code is widened in segment A. The account and the payee both carry agency check digits. The
 * payee also has a full address from the shared Entidade helper, which keeps the generator's other
 * fields filled.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// A Banco Inter CNAB 240 payment remittance written through ContaCorrente, as the remittance
    /// job writes it.
    /// </summary>
    public class PagamentoInterCnab240Tests
    {
        [Fact]
        public void RemessaDeTedEscreveAFinalidadeCurtaComZerosAEsquerda()
        {
            var conta = new ContaCorrente
            {
                LayoutDePagamento = "077_CNAB240",
                CodigoDoBanco = "077",
                NomeDoBanco = "BANCO INTER",
                NumeroDaRemessa = 7,
                DataEHoraDaRemessa = new DateTime(2025, 3, 5, 12, 0, 0),
                Sacado = RemessaDePagamentoTests.Entidade("EMPRESA TESTE LTDA", "11.222.333/0001-81"),
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "077", NumeroDaAgencia = "0001", DigitoVerificadorDaAgencia = "9", NumeroDaConta = "123456", DigitoVerificadorDaConta = "7" }
            };
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.TedStr,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                Cedente = RemessaDePagamentoTests.Entidade("FORNECEDOR EXEMPLO LTDA", "44.555.666/0001-99"),
                NomeDoFavorecido = "FORNECEDOR EXEMPLO LTDA",
                ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "237", NumeroDaAgencia = "1234", DigitoVerificadorDaAgencia = "5", NumeroDaConta = "654321", DigitoVerificadorDaConta = "0" },
                SeuNumero = "PAG001",
                DataDePagamento = new DateTime(2025, 3, 6),
                DataRealDaEfetivacaoDoPagamento = new DateTime(2025, 3, 6),
                ValorDoPagamento = 100.00m,
                FinalidadeDocTedTransferenciaPorBanco = "10"
            });

            var linhas = RemessaDePagamentoTests.Remessa(conta);

            // Assert.Single also requires the one TED to produce exactly one segment A. That line
            // is picked out by record type 3 in column 8 and the letter A in column 14.
            var segmentoA = Assert.Single(linhas, l => CnabTeste.Colunas(l, 8, 8) == "3" && CnabTeste.Colunas(l, 14, 14) == "A");
            // The purpose code "10" must land in columns 220-224 right-aligned and padded with
            // zeros, giving 00010. A value padded with blanks or aligned to the left would fail.
            Assert.Equal("00010", CnabTeste.Colunas(segmentoA, 220, 224));
        }
    }
}
