/*
 * Builds payment remittance files for several layout codes and checks their lines by column. Each
 * test fills an account from Conta with one or more TransacaoDePagamento. Remessa then has the
 * account write the file and reads it back as lines. The assertions find records in one of two
 * ways: by the first character ('1' detail, '9' trailer) in the 400- and 500-column layouts, or by
 * column 8 = '3' and column 14 = segment letter in the 240-column batches. Conta, Favorecido and
 * Remessa are internal so the return tests can build a remittance and read it back as a return.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// A payment remittance written as the remittance job writes it: a ContaCorrente given the layout
    /// code finds its generator through LayoutsDePagamento, and the generator writes the file.
    /// </summary>
    public class RemessaDePagamentoTests
    {
        /// <summary>
        /// The layout code picks the generator, and banco fills both the account's CodigoDoBanco
        /// and the bank of its NumeroDaConta, so the two always agree. The agreement number,
        /// remittance number 3 and the fixed date and time make every generated header the same
        /// from run to run. Callers may overwrite members afterwards, as the transfer test does
        /// with Sacado.
        /// </summary>
        internal static ContaCorrente Conta(string layout, string banco)
        {
            return new ContaCorrente
            {
                LayoutDePagamento = layout,
                CodigoDoBanco = banco,
                NumeroDoConvenio = "12345",
                NumeroDaRemessa = 3,
                DataEHoraDaRemessa = new DateTime(2025, 3, 5, 10, 30, 0),
                Sacado = new EntidadeBancaria { Nome = "EMPRESA TESTE LTDA", CnpjCpf = "11.222.333/0001-81", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = banco, NumeroDaAgencia = "1234", NumeroDaConta = "56789", DigitoVerificadorDaConta = "0" }
            };
        }

        /// <summary>
        /// A payee with street, number, complement, district, city, hyphenated CEP and UF. Being
        /// expression-bodied, each call builds a new instance, so a test that changes one leaves
        /// the others untouched.
        /// </summary>
        internal static EntidadeBancaria Favorecido() => new EntidadeBancaria
        {
            Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "33.444.555/0001-99", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj,
            Endereco = "RUA B", NumeroDoEndereco = "10", ComplementoDoEndereco = "SALA 1", BairroDoFavorecido = "CENTRO",
            Cidade = "SAO PAULO", Cep = "01001-000", Uf = "SP"
        };

        /// <summary>A company with its full address and e-mail, as the Banco Original and Inter tests give their payer and payee.</summary>
        internal static EntidadeBancaria Entidade(string nome, string cnpj) => new EntidadeBancaria
        {
            Nome = nome, CnpjCpf = cnpj, TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj, Endereco = "RUA A", NumeroDoEndereco = "10", ComplementoDoEndereco = "SALA 1",
            BairroDoFavorecido = "CENTRO", Cidade = "SAO PAULO", Cep = "01001000", Uf = "SP", EnderecoDeEmail = "financeiro@exemplo.com.br"
        };

        /// <summary>
        /// The lines are read into memory before the file is deleted, so callers get the content
        /// with nothing left in the temp folder. The return tests use this to turn a generated
        /// remittance into return input.
        /// </summary>
        internal static string[] Remessa(ContaCorrente conta)
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each call its own file, so
            // tests running in parallel never write to the same path.
            var caminho = Path.Combine(Path.GetTempPath(), "pag_" + Guid.NewGuid().ToString("N") + ".txt");
            conta.GereArquivoDeRemessaParaPagamento(caminho);
            var linhas = File.ReadAllLines(caminho);
            File.Delete(caminho);
            return linhas;
        }

        [Fact]
        public void Bradesco_PagFor_credito_em_conta_sem_finalidade_de_doc_ted_e_gravado()
        {
            // The 237_PagFor layout writes 500-column lines with a '1' detail and a '9' trailer,
            // read here by first character rather than by segment letter.
            var conta = Conta("237_PagFor", "237");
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

            var linhas = Remessa(conta);

            // Assert.Single fails on zero or on two details, so this also proves the one
            // transaction produced exactly one detail.
            var detalhe = Assert.Single(linhas, l => l.StartsWith("1"));
            Assert.Equal(500, detalhe.Length);
            // The fifteen columns 205-219 must hold 98765 right-aligned in zeros.
            Assert.Equal("000000000098765", CnabTeste.Colunas(detalhe, 205, 219));
            // The scheduling status at 277-278, the return information's movement type and code at 289-291, the
            // sequence in the last six columns.
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 277, 278));
            Assert.Equal("0", CnabTeste.Colunas(detalhe, 289, 289));
            Assert.Equal("00", CnabTeste.Colunas(detalhe, 290, 291));
            // No FinalidadeDocTedTransferenciaPorBanco is set on this transaction, yet the record
            // is still written, with columns 374-413 left as forty blanks.
            Assert.Equal(new string(' ', 40), CnabTeste.Colunas(detalhe, 374, 413));
            // A sequence of 000002 means exactly one record comes before the detail.
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 495, 500));
        }

        [Fact]
        public void Banco_Abc_gare_dr_sem_codigo_de_barras_entra_no_arquivo()
        {
            // The layout code and the bank code are passed separately; only the layout code
            // selects the generator.
            var conta = Conta("242_CNAB240", "246");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts,
                FormaDePagamentoBancoPadraoConsolidado = EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                Cedente = new EntidadeBancaria { Nome = "SECRETARIA DA FAZENDA", CnpjCpf = "46.377.222/0001-29", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                SeuNumero = "GARE0001",
                CodigoDaReceita = "0063",
                DataDePagamento = new DateTime(2025, 3, 10),
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataReferencia = new DateTime(2025, 2, 1),
                ValorPrincipal = 500.00m,
                ValorDoPagamento = 500.00m,
                ValorDoDocumento = 500.00m
            });

            var linhas = Remessa(conta);

            // Index 7 is column 8 (record type, '3' for a detail) and index 13 is column 14
            // (segment letter). The Length check keeps shorter lines, such as a trailer, from
            // throwing on the index.
            var segmentoN = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'N');
            Assert.Contains("GARE0001", segmentoN);
            // Five lines leave room only for the file header, batch header, this N segment, batch
            // trailer and file trailer, so a tax without a barcode gets no further segment.
            Assert.Equal(5, linhas.Length);
        }

        [Fact]
        public void Tribanco_ordem_de_pagamento_a_disposicao_entra_uma_vez_no_arquivo()
        {
            // NaoGerarSegmentoB and an empty purpose are both set. The single check is that the
            // one transaction yields exactly one A segment and is not written twice.
            var conta = Conta("634_CNAB240", "634");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = new EntidadeBancaria { Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "33.444.555/0001-99", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj, Endereco = "RUA B", Cep = "01001-000" },
                SeuNumero = "OP000123",
                FinalidadeDocTedTransferenciaPorBanco = "",
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataDePagamento = new DateTime(2025, 3, 10),
                ValorDoDocumento = 987.65m,
                ValorDoPagamento = 987.65m,
                NaoGerarSegmentoB = true
            });

            var linhas = Remessa(conta);

            Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'A');
        }

        [Fact]
        public void Santander_CNAB240_credito_em_conta_em_tempo_real_entra_no_lote_de_segmento_A()
        {
            // A real-time account credit with an empty purpose must land in an A segment, and the
            // assertion finds it by the SeuNumero it carries.
            var conta = Conta("033_CNAB240", "033");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                FinalidadeDocTedTransferenciaPorBanco = "",
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = new EntidadeBancaria { Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "33.444.555/0001-99", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "033", NumeroDaAgencia = "4321", DigitoVerificadorDaAgencia = "1", NumeroDaConta = "98765", DigitoVerificadorDaConta = "2" },
                SeuNumero = "PAG000123",
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataDePagamento = new DateTime(2025, 3, 10),
                ValorDoDocumento = 987.65m,
                ValorDoPagamento = 987.65m
            });

            var linhas = Remessa(conta);

            var segmentoA = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'A');
            Assert.Contains("PAG000123", segmentoA);
        }

        [Fact]
        public void Safra_400_pagamentos_o_total_de_juros_do_trailer_soma_os_juros_dos_boletos()
        {
            // Worked numbers: the payment of 1000.00 is the document's 987.65 plus 12.35 of
            // ValorDaMora and no fine.
            var conta = Conta("422_CNAB400P", "422");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
                FormaDePagamentoBancoPadraoConsolidado = EnumFormaDePagamentoBancoPadraoConsolidado.PagamentoDeTitulosDeOutrosBancos,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = new EntidadeBancaria { Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "33.444.555/0001-99", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                CodigoDeBarras = "23791234500000987651234567890123456789012345",
                NumeroDoDocumento = "123",
                SeuNumero = "PAG000123",
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataDePagamento = new DateTime(2025, 3, 12),
                ValorDoDocumento = 987.65m,
                ValorDoPagamento = 1000.00m,
                ValorDaMora = 12.35m,
                ValorDaMulta = 0m
            });

            var linhas = Remessa(conta);

            // In this 400-column layout the detail starts with '1' and the trailer with '9'.
            var detalhe = Assert.Single(linhas, l => l.StartsWith("1"));
            var trailer = Assert.Single(linhas, l => l.StartsWith("9"));
            // 12.35 is written as cents, 1235, in thirteen columns (348-360) of the detail. The
            // trailer total at 346-360 is fifteen columns wide, and with a single payment the sum
            // equals that one value.
            Assert.Equal("0000000001235", CnabTeste.Colunas(detalhe, 348, 360));
            Assert.Equal("000000000001235", CnabTeste.Colunas(trailer, 346, 360));
        }

        [Fact]
        public void Hsbc_269_gps_sem_codigo_de_barras_gera_um_lote_de_numero_unico_com_a_competencia_em_mes_e_ano()
        {
            // A GPS tax with no barcode is identified by CodigoDaReceita and a reference month
            // rather than a barcode line.
            var conta = Conta("269_CNAB240", "269");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts,
                FormaDePagamentoBancoPadraoConsolidado = EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Tributos,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = new EntidadeBancaria { Nome = "INSS", CnpjCpf = "29.979.036/0001-40", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj },
                SeuNumero = "GPS0001",
                NumeroDoDocumento = "GPS0001",
                CodigoDaReceita = "2100",
                DataDePagamento = new DateTime(2025, 3, 10),
                DataDeVencimento = new DateTime(2025, 3, 20),
                DataReferencia = new DateTime(2025, 2, 1),
                ValorPrincipal = 500.00m,
                ValorDoPagamento = 500.00m,
                ValorDoDocumento = 500.00m
            });

            var linhas = Remessa(conta);

            Assert.Equal(5, linhas.Length);
            // Skip(1).Take(3) covers batch header, segment N and batch trailer. Each must carry
            // batch number 0001 in columns 4-7, so the payment opens one batch and not several.
            Assert.All(linhas.Skip(1).Take(3), l => Assert.Equal("0001", CnabTeste.Colunas(l, 4, 7)));
            var segmentoN = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'N');
            // DataReferencia 2025-02-01 becomes the month-and-year "022025" in columns 135-140;
            // the day is dropped.
            Assert.Equal("022025", CnabTeste.Colunas(segmentoN, 135, 140));
        }

        [Fact]
        public void Caixa_credito_em_conta_em_tempo_real_entra_no_lote_de_credito()
        {
            // The payee account here has no agency check digit. The check is that a real-time
            // credit produces one A segment with "000" in columns 18-20.
            var conta = Conta("104_CNAB240", "104");
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                Cedente = Favorecido(),
                ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "104", NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "2" },
                SeuNumero = "PAG000123",
                DataDeVencimento = new DateTime(2025, 3, 10),
                DataDePagamento = new DateTime(2025, 3, 10),
                ValorDoDocumento = 987.65m,
                ValorDoPagamento = 987.65m
            });

            var linhas = Remessa(conta);

            var segmentoA = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'A');
            Assert.Equal("000", CnabTeste.Colunas(segmentoA, 18, 20));
        }

        [Fact]
        public void Citibank_cada_transferencia_pix_sai_uma_so_vez_quando_as_formas_consolidadas_diferem()
        {
            var conta = Conta("745_CNAB240", "745");
            // The default Conta payer has no address, so it is replaced here by a full-address
            // entity.
            conta.Sacado = Favorecido();
            // Both transfers share the PIX modality but differ in
            // FormaDePagamentoBancoPadraoConsolidado: one is set to the PIX form and the other is
            // left NaoConfigurada.
            foreach (var (seuNumero, forma) in new[] { ("PIX0001", EnumFormaDePagamentoBancoPadraoConsolidado.PixTransferenciaOutroBanco), ("PIX0002", EnumFormaDePagamentoBancoPadraoConsolidado.NaoConfigurada) })
                conta.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                    FormaDePagamentoBancoPadraoConsolidado = forma,
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                    TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                    CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                    NomeDoFavorecido = "FORNECEDOR EXEMPLO LTDA",
                    Cedente = Favorecido(),
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "341", NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "2" },
                    SeuNumero = seuNumero,
                    DataDeVencimento = new DateTime(2025, 3, 10),
                    DataDePagamento = new DateTime(2025, 3, 10),
                    ValorDoDocumento = 100.00m,
                    ValorDoPagamento = 100.00m
                });

            var linhas = Remessa(conta);

            // Where collects every A segment instead of requiring one. The two Single checks then
            // require each SeuNumero in exactly one of them, so neither transfer is dropped or
            // repeated across batches.
            var segmentosA = linhas.Where(l => l.Length > 13 && l[7] == '3' && l[13] == 'A').ToList();
            Assert.Equal(2, segmentosA.Count);
            Assert.Single(segmentosA, l => l.Contains("PIX0001"));
            Assert.Single(segmentosA, l => l.Contains("PIX0002"));
        }
    }
}
