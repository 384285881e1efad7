using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// A Bradesco PagFor (500 columns) payment remittance written, and a return read, through
    /// ContaCorrente, as the payment jobs do.
    /// </summary>
    public class PagamentoBradescoPagForTests
    {
        /// <summary>
        /// A return of one paid credit: header, payment record with the given return information at
        /// 279-288, and trailer.
        /// </summary>
        private static ContaCorrente Leia(string informacaoDeRetorno)
        {
            var header = CnabTeste.Linha(500, (1, "0"), (2, "00012345"), (10, "2"), (11, "011222333000181"), (26, "EMPRESA TESTE LTDA"),
                (66, "20"), (68, "2"), (69, "00003"), (74, "00003"), (79, "20250310"), (87, "103000"), (106, "0"), (495, "000001"));
            var detalhe = CnabTeste.Linha(500, (1, "1"), (2, "2"), (3, "033444555000199"), (18, "FORNECEDOR EXEMPLO LTDA"),
                (96, "237"), (99, "04321"), (104, "1"), (105, "0000000098765"), (118, "2"), (120, "PAG000123"),
                (166, "20250310"), (190, "00000"), (195, "0000098765"), (205, "000000000098765"), (220, "000000000000000"), (235, "000000000000000"),
                (250, "05"), (252, "0000000000"), (264, "01"), (266, "20250310"), (277, "01"), (279, informacaoDeRetorno),
                (289, "0"), (290, "00"), (473, "00000"), (479, "1"), (495, "000002"));
            var trailer = CnabTeste.Linha(500, (1, "9"), (2, "000003"), (8, "00000000000098765"), (495, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);
            try
            {
                var conta = new ContaCorrente { LayoutDePagamento = "237_PagFor" };
                conta.LeiaArquivoDeRetornoDePagamento(arquivo);
                return conta;
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void SituacaoDoAgendamentoFicaEm277e278EASequenciaNasSeisUltimasColunas()
        {
            var conta = RemessaDePagamentoTests.Conta("237_PagFor", "237");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = new EntidadeBancaria { Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "33.444.555/0001-99", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj, Endereco = "RUA B", Cep = "01001-000" },
                ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "237", NumeroDaAgencia = "4321", DigitoVerificadorDaAgencia = "1", NumeroDaConta = "98765", DigitoVerificadorDaConta = "2" },
                SeuNumero = "PAG000123",
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataDePagamento = new DateTime(2025, 3, 10),
                ValorDoDocumento = 987.65m,
                ValorDoPagamento = 987.65m
            });

            var detalhe = Assert.Single(RemessaDePagamentoTests.Remessa(conta), l => l.StartsWith("1"));
            Assert.Equal(500, detalhe.Length);
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 277, 278));
            Assert.Equal("0", CnabTeste.Colunas(detalhe, 289, 289));
            Assert.Equal("00", CnabTeste.Colunas(detalhe, 290, 291));
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 495, 500));

            var pagamento = Assert.Single(Leia("BW").ListaDePagamentos);
            Assert.Equal(new[] { "BW" }, pagamento.OcorrenciasDeRetorno);
            Assert.Equal(987.65m, pagamento.ValorDoPagamento);
        }

        [Fact]
        public void RetornoLeTodasAsOcorrenciasDe279a288()
        {
            var pagamento = Assert.Single(Leia("BDAEAB").ListaDePagamentos);

            Assert.Equal(new[] { "BD", "AE", "AB" }, pagamento.OcorrenciasDeRetorno);
        }
    }
}
