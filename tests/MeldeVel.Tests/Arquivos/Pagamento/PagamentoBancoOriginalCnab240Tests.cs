/*
 * Writes a Banco Original remittance holding two account-credit payments and checks how the detail
 * records are ordered and numbered. Each payment must give a segment A followed by its own segment
 * B. The sequence number in columns 9-13 must run across all four detail records and must not
 * restart for each payment. Column 8 marks detail records with record type 3, and column 14 holds
 * the segment letter.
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
    /// A Banco Original CNAB 240 payment remittance written through ContaCorrente, as the
    /// remittance job writes it.
    /// </summary>
    public class PagamentoBancoOriginalCnab240Tests
    {
        [Fact]
        public void RemessaNumeraOsSegmentosAEBDoLoteEmSequencia()
        {
            var conta = new ContaCorrente
            {
                LayoutDePagamento = "212_CNAB240",
                CodigoDoBanco = "212",
                NomeDoBanco = "BANCO ORIGINAL",
                NumeroDoConvenio = "123456",
                NumeroDaRemessa = 7,
                DataEHoraDaRemessa = new DateTime(2025, 3, 5, 12, 0, 0),
                Sacado = RemessaDePagamentoTests.Entidade("EMPRESA TESTE LTDA", "11.222.333/0001-81"),
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "212", NumeroDaAgencia = "0001", NumeroDaConta = "123456", DigitoVerificadorDaConta = "7" }
            };
            conta.ListaDePagamentos.Add(Credito("PAG001", 100.00m));
            conta.ListaDePagamentos.Add(Credito("PAG002", 250.50m));

            var linhas = RemessaDePagamentoTests.Remessa(conta);

            // Only detail records are kept, so the header and trailer lines, which carry another
            // record type in column 8, stay out of the sequence check.
            var detalhes = linhas.Where(l => CnabTeste.Colunas(l, 8, 8) == "3").ToArray();
            Assert.Equal(new[] { "A", "B", "A", "B" }, detalhes.Select(l => CnabTeste.Colunas(l, 14, 14)).ToArray());
            // With two payments the numbers run from 1 to 4. The first payment's A and B take
            // 00001 and 00002, and the second payment's take 00003 and 00004.
            Assert.Equal(new[] { "00001", "00002", "00003", "00004" }, detalhes.Select(l => CnabTeste.Colunas(l, 9, 13)).ToArray());
        }

        /// <summary>
        /// The two payments share the payee, account, date and modality and differ only in
        /// SeuNumero and value, so the segment order and numbering depend on the list order alone.
        /// </summary>
        private static TransacaoDePagamento Credito(string seuNumero, decimal valor) => new TransacaoDePagamento
        {
            ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
            TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
            TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
            Cedente = RemessaDePagamentoTests.Entidade("FORNECEDOR EXEMPLO LTDA", "44.555.666/0001-99"),
            ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "212", NumeroDaAgencia = "0001", NumeroDaConta = "654321", DigitoVerificadorDaConta = "0" },
            SeuNumero = seuNumero,
            DataDePagamento = new DateTime(2025, 3, 6),
            ValorDoPagamento = valor,
            FinalidadeDocTedTransferenciaPorBanco = ""
        };
    }
}
