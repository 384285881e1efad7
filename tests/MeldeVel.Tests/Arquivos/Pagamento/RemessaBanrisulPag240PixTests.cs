/*
 * Writes a Banrisul remittance for one GPS paid by barcode and checks that the GPS appears as
 * exactly one detail record, segment O. The test fails if the GPS is written twice, for example in
 * the barcode tribute batch and again in another tribute batch. It also fails if the GPS is
 * missing from the file.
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
    /// A Banrisul CNAB 240 payment remittance written through ContaCorrente, as the remittance job
    /// writes it.
    /// </summary>
    public class RemessaBanrisulPag240PixTests
    {
        [Fact]
        public void Gps_com_codigo_de_barras_e_gravado_uma_unica_vez_no_lote_de_tributos_com_codigo_de_barras()
        {
            // The payer carries a CEI and a full address next to its CNPJ, so every payer field
            // the tribute batch may write has a value.
            var conta = new ContaCorrente
            {
                LayoutDePagamento = "041_FEBRABAN240",
                CodigoDoBanco = "041",
                NumeroDoConvenio = "123456",
                NumeroDaRemessa = 1,
                DataEHoraDaRemessa = new DateTime(2025, 3, 5, 10, 0, 0),
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "041", NumeroDaAgencia = "0001", NumeroDaConta = "123456", DigitoVerificadorDaConta = "7" },
                Sacado = new EntidadeBancaria
                {
                    Nome = "EMPRESA TESTE LTDA", CnpjCpf = "11.222.333/0001-81", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj, CodigoCei = "123456789012",
                    Endereco = "RUA A", NumeroDoEndereco = "10", ComplementoDoEndereco = "", Cep = "90010-000", Cidade = "PORTO ALEGRE", Uf = "RS"
                }
            };
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.Gps,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                CodigoDeBarras = "85800000001234560270211222333000181202503050",
                Cedente = new EntidadeBancaria { Nome = "INSS" },
                IdentificacaoContribuite = (int)EnumTipoDeInscricaoGenerico.Cei,
                CodigoDaReceita = "2100",
                DataReferencia = new DateTime(2025, 2, 1),
                DataDePagamento = new DateTime(2025, 3, 5),
                DataDeVencimento = new DateTime(2025, 3, 5),
                ValorPrincipal = 123.45m,
                ValorDoPagamento = 123.45m,
                ValorDoDocumento = 123.45m,
                SeuNumero = "GPS000123"
            });

            var linhas = RemessaDePagamentoTests.Remessa(conta);

            // The length check above 13 guards the index before the test reads column 8
            // (zero-based index 7). Assert.Single fails if the GPS has no detail line or more than
            // one.
            var detalhe = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3');
            // Column 14 holds the segment letter, and it is expected to be O.
            Assert.Equal("O", CnabTeste.Colunas(detalhe, 14, 14));
        }
    }
}
