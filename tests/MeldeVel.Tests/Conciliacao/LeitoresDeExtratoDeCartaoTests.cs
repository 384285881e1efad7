/*
 * Reads acquirer statement files through the same card reconciliation object the import job uses,
 * then checks the header fields and the transactions each reader produced. Leia(string) builds the
 * fake layout list and passes one instance of it to the layout identifier and to both readers,
 * sets the path and the file mode, and runs the read. Leia(IEnumerable) first writes the lines to
 * a temporary file and always deletes it afterwards. Tests read a sample file as it is, or edit or
 * insert lines to check failures and edge cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao;
using Xunit;

namespace MeldeVel.Tests.Conciliacao
{
    /// <summary>
    /// Statement files read as the card import job reads them: the kernels' IConciliacaoCartao
    /// (ConciliacaoCartao) is given the file path, the layout is identified from the header and
    /// the acquirer's reader turns the lines into transactions.
    /// </summary>
    public class LeitoresDeExtratoDeCartaoTests
    {
        /// <summary>
        /// Resolved from the test assembly's folder, not the working directory, so the sample files
        /// must sit under Conciliacao/Dados beside the built assembly.
        /// </summary>
        private static readonly string Dados = Path.Combine(Path.GetDirectoryName(typeof(LeitoresDeExtratoDeCartaoTests).Assembly.Location), "Conciliacao", "Dados");

        /// <summary>The installed layouts, as the domain's service lists them from the readers.</summary>
        private class Layouts : IServicoDeLayoutDeConciliacaoDeCartao
        {
            /// <summary>
            /// Builds a new list of new instances on every call, so no state carries between
            /// lookups or tests. Some layouts are taken from a reader's LayoutDeConciliacaoDeCartao
            /// and others are constructed directly. A statement whose layout is not in this list
            /// cannot be identified.
            /// </summary>
            public List<ILayoutDeConciliacaoDeCartao> ObterTodosLayouts() => new List<ILayoutDeConciliacaoDeCartao>
                { new RetornoRedeCardEevc().LayoutDeConciliacaoDeCartao, new RetornoGetNetV10().LayoutDeConciliacaoDeCartao, new LayoutLinxPayV17E(), new LayoutAccesstage003Pagamento(),
                  new RetornoSafrapayV0017().LayoutDeConciliacaoDeCartao, new RetornoSipagPagamentoV704().LayoutDeConciliacaoDeCartao };
            /// <summary>
            /// Exact match on OperadoraCodigo; an unknown code gives an empty list, not null.
            /// </summary>
            public List<ILayoutDeConciliacaoDeCartao> ObterLayoutsPorOperadora(string codigo) => ObterTodosLayouts().Where(c => c.OperadoraCodigo == codigo).ToList();
            /// <summary>
            /// FirstOrDefault gives null when the operator has no layout with that code, and the
            /// first in list order if two layouts share a code.
            /// </summary>
            public ILayoutDeConciliacaoDeCartao ObterLayoutPorOperadoraECodigo(string codigo, string layout) => ObterLayoutsPorOperadora(codigo).FirstOrDefault(c => c.CodigoDoLayout == layout);
        }

        private static IConciliacaoCartao Leia(string caminho)
        {
            // One Layouts instance is shared by the identifier and both readers, so they all see
            // the same six layouts.
            var layouts = new Layouts();
            var identifica = new ConciliacaoDeCartaoIdentificaLayout(layouts);
            // Both the file reader and the web service reader are passed to the constructor; these
            // tests only ever set the file mode.
            IConciliacaoCartao conciliacao = new ConciliacaoCartao(new ConciliacaoDeCartaoAquivo(layouts, identifica), new ConciliacaoCartaoWebService(layouts, identifica));
            // The path and the mode must be set before LeiaRetornoConciliacao, because the read
            // takes them from this object.
            conciliacao.PathArquivo = caminho;
            conciliacao.TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            conciliacao.LeiaRetornoConciliacao();
            // Returns the same object, with its header fields and TransacaoDeCartao filled in by
            // the read.
            return conciliacao;
        }

        /// <summary>Reads the given lines through a temporary file.</summary>
        private static IConciliacaoCartao Leia(IEnumerable<string> linhas)
        {
            // The Guid makes the name unique, so tests running in parallel never write over each
            // other's file.
            var caminho = Path.Combine(Path.GetTempPath(), "extrato-cartao-" + Guid.NewGuid() + ".txt");
            File.WriteAllLines(caminho, linhas);
            try
            {
                // The read has finished before this returns, so deleting the file afterwards does
                // not affect the assertions.
                return Leia(caminho);
            }
            finally
            {
                // Runs even when the read throws, which the malformed-line theory relies on, so no
                // temporary file is left behind.
                File.Delete(caminho);
            }
        }

        [Fact]
        public void RedeCard_EEVC_le_venda_a_vista_e_parcelada_com_suas_parcelas()
        {
            // One sale at sight and one three-instalment sale. For the first, 100.00 gross less a
            // 2.50 fee gives 97.50 net, and 2.50 / 100.00 gives the 2.5 rate.
            var conciliacao = Leia(Path.Combine(Dados, "RedeCardEevc.txt"));

            Assert.Equal("EEVC", conciliacao.LayoutDeConciliacaoDeCartao);
            Assert.Equal("001", conciliacao.Operadora);
            Assert.Equal(new DateTime(2024, 1, 15), conciliacao.DataEHoraDoArquivo);
            Assert.Equal(2, conciliacao.TransacaoDeCartao.Count);

            var aVista = conciliacao.TransacaoDeCartao[0];
            Assert.Equal(TipoDeOperacao.VendaRotativo, aVista.TipoDeOperacao);
            Assert.Equal(TipoDeConciliacao.Venda, aVista.TipoDeConciliacao);
            Assert.Equal("3", aVista.Bandeira);
            Assert.Equal(101, aVista.NumeroRvRo);
            Assert.Equal("000000123456", aVista.NumeroDocNsu);
            Assert.Equal(100.00m, aVista.ValorVenda);
            Assert.Equal(2.50m, aVista.ValorTaxaDeDesconto);
            Assert.Equal(97.50m, aVista.ValorLiquido);
            Assert.Equal(2.5m, aVista.PercentualTaxaDeDesconto);
            Assert.Equal(new DateTime(2024, 1, 15), aVista.DataTransacaoCv);
            Assert.Equal(new DateTime(2024, 2, 14), aVista.DataVencimento);
            Assert.Equal(1, aVista.NumeroDeParcelas);
            // Assert.Single checks that exactly one instalment exists and returns it. That
            // instalment carries the net 97.50, not the gross.
            var unica = Assert.Single(aVista.Parcelas);
            Assert.Equal("01", unica.NumeroParcela);
            Assert.Equal(97.50m, unica.ValorParcela);

            var parcelada = conciliacao.TransacaoDeCartao[1];
            Assert.Equal(TipoDeOperacao.VendaParceladoSemJuros, parcelada.TipoDeOperacao);
            Assert.Equal("1", parcelada.Bandeira);
            Assert.Equal(300.00m, parcelada.ValorVenda);
            Assert.Equal(291.00m, parcelada.ValorLiquido);
            Assert.Equal(3, parcelada.NumeroDeParcelas);
            Assert.Equal(new[] { "01", "02", "03" }, parcelada.Parcelas.Select(p => p.NumeroParcela));
            // The first instalment falls 30 days after the 15 Jan sale, on 14 Feb, the same date
            // as the cash sale. The later instalments fall on the 15th of the following months.
            Assert.Equal(new[] { new DateTime(2024, 2, 14), new DateTime(2024, 3, 15), new DateTime(2024, 4, 15) }, parcelada.Parcelas.Select(p => p.DataVencimento));
            // 291.00 net split over 3 instalments gives 97.00 each; 3 × 97.00 equals the net
            // exactly.
            Assert.All(parcelada.Parcelas, p => Assert.Equal(97.00m, p.ValorParcela));
        }

        [Fact]
        public void GetNet_V10_le_venda_e_pagamento_de_parcela()
        {
            // One payment and one sale. For the payment, 150.00 gross less a 3.00 fee gives 147.00
            // net.
            var conciliacao = Leia(Path.Combine(Dados, "GetNetV10.txt"));

            Assert.Equal("V.10", conciliacao.LayoutDeConciliacaoDeCartao);
            Assert.Equal("007", conciliacao.Operadora);
            Assert.Equal(2, conciliacao.TransacaoDeCartao.Count);

            // Summaries are taken in branch + RV order: RV 190 (a payment) before RV 201 (a sale).
            var pagamento = conciliacao.TransacaoDeCartao[0];
            Assert.Equal(TipoDeConciliacao.Pagamento, pagamento.TipoDeConciliacao);
            Assert.Equal(TipoDeOperacao.PagamentoCredito, pagamento.TipoDeOperacao);
            Assert.Equal("CMP", pagamento.Bandeira);
            Assert.Equal(150.00m, pagamento.ValorVenda);
            Assert.Equal(3.00m, pagamento.ValorTaxaDeDesconto);
            Assert.Equal(147.00m, pagamento.ValorLiquido);
            Assert.Equal(3, pagamento.NumeroDeParcelas);
            Assert.Equal(new DateTime(2024, 1, 16), pagamento.DataVencimento);
            // The payment holds only the instalment it settles, number 02, carrying the whole
            // 147.00, although NumeroDeParcelas is 3.
            var segunda = Assert.Single(pagamento.Parcelas);
            Assert.Equal("02", segunda.NumeroParcela);
            Assert.Equal(147.00m, segunda.ValorParcela);

            var venda = conciliacao.TransacaoDeCartao[1];
            Assert.Equal(TipoDeConciliacao.Venda, venda.TipoDeConciliacao);
            Assert.Equal(TipoDeOperacao.VendaCreditoAVista, venda.TipoDeOperacao);
            Assert.Equal("CVC", venda.Bandeira);
            Assert.Equal(200.00m, venda.ValorVenda);
            Assert.Equal(196.00m, venda.ValorLiquido);
            // (200.00 − 196.00) / 200.00 gives the 2 percent rate.
            Assert.Equal(2m, venda.PercentualTaxaDeDesconto);
            Assert.Equal(new DateTime(2024, 1, 15), venda.DataTransacaoCv);
            Assert.Equal(new DateTime(2024, 2, 14), venda.DataVencimento);
            Assert.Equal(196.00m, Assert.Single(venda.Parcelas).ValorParcela);
        }

        /// <summary>
        /// A line of a record type the layout does not have, or an amount that is not a number,
        /// stops the whole read with the reader's message.
        /// </summary>
        [Theory]
        [InlineData("RedeCardEevc.txt", 2, 0, "099", "Arquivo incompatível com o Layout [EEVC")]
        [InlineData("RedeCardEevc.txt", 2, 37, "0000000000ABC12", "ABC12")]
        [InlineData("GetNetV10.txt", 2, 0, "7", "Arquivo incompatível com o Layout [V.10")]
        public void Linha_malformada_interrompe_a_leitura(string arquivo, int linha, int posicao, string texto, string mensagem)
        {
            // Index 2 is the file's third line. The cases replace the record type at column 0 with
            // "099" (EEVC) or "7" (V.10), and a 15-character amount at column 37 with a value
            // containing letters.
            var linhas = File.ReadAllLines(Path.Combine(Dados, arquivo));
            // Overwrites exactly texto.Length characters starting at posicao, so the line keeps
            // its length and every later field stays at its column.
            linhas[linha] = linhas[linha].Substring(0, posicao) + texto + linhas[linha].Substring(posicao + texto.Length);
            // ThrowsAny accepts any exception type, and only the message is checked, with
            // Contains, so other text around the expected part is allowed.
            var erro = Assert.ThrowsAny<Exception>(() => Leia(linhas));
            Assert.Contains(mensagem, erro.Message);
        }

        // Ordinary lines that stopped a whole read: the LinxPay 1.7e batch header, a GetNet
        // adjustment whose summary is not in the file, an Accesstage adjustment with no gross value.

        [Fact]
        public void LinxPay_V17e_le_o_lote_aberto_por_L0()
        {
            // The single sale is typed TipoDeConciliacao.Vendas, not the Venda used by the other
            // readers. Its 100.00 gross less 2.50 gives 97.50, held by one instalment.
            var conciliacao = Leia(Path.Combine(Dados, "LinxPayV17e.txt"));

            Assert.Equal("001.7e", conciliacao.LayoutDeConciliacaoDeCartao);
            var venda = Assert.Single(conciliacao.TransacaoDeCartao);
            Assert.Equal(TipoDeConciliacao.Vendas, venda.TipoDeConciliacao);
            Assert.Equal(100.00m, venda.ValorVenda);
            Assert.Equal(2.50m, venda.ValorTaxaDeDesconto);
            Assert.Equal(97.50m, venda.ValorLiquido);
            var unica = Assert.Single(venda.Parcelas);
            Assert.Equal("01", unica.NumeroParcela);
            Assert.Equal(97.50m, unica.ValorParcela);
        }

        [Fact]
        public void GetNet_V10_ajuste_sem_resumo_no_arquivo_nao_interrompe_a_leitura()
        {
            // ToList lets a line be inserted. The insert goes before the file's last line, so that
            // line stays last.
            var linhas = File.ReadAllLines(Path.Combine(Dados, "GetNetV10.txt")).ToList();
            // An adjustment of RV 999, which has no summary line in this file.
            linhas.Insert(linhas.Count - 1, "3" + "000000012345678" + "000000999" + "15012024" + "15012024" + "AJ000000000000000001" + " " + "-" + "000000000500"
                + "01" + "15012024" + "000411111******1111" + "000000201" + "000000123456" + "15012024" + "PG" + "POS00001" + "15012024" + "986");

            // The orphan adjustment adds no transaction, and the two original ones keep their
            // gross values and their order.
            Assert.Equal(new[] { 150.00m, 200.00m }, Leia(linhas).TransacaoDeCartao.Select(t => t.ValorVenda));
        }

        [Fact]
        public void Accesstage_ajuste_administrativo_sem_valor_bruto_e_lido()
        {
            // The file holds a single administrative adjustment with no gross value.
            var conciliacao = Leia(Path.Combine(Dados, "Accesstage003Pagamento.txt"));

            Assert.Equal("ACC_003P", conciliacao.LayoutDeConciliacaoDeCartao);
            var ajuste = Assert.Single(conciliacao.TransacaoDeCartao);
            Assert.Equal(TipoDeOperacao.taxa_de_ajuste_mensal, ajuste.TipoDeOperacao);
            // Gross and rate both come out as 0, while the adjustment amount is kept in
            // ValorAjuste.
            Assert.Equal(0m, ajuste.ValorVenda);
            Assert.Equal(0m, ajuste.PercentualTaxaDeDesconto);
            Assert.Equal(25.00m, ajuste.ValorAjuste);
        }

        #region Safrapay 001.7, Sipag 7.0.4 (payments) and RedeCard EEVC dollar sales

        [Fact]
        public void Safrapay_V0017_le_venda_com_centavos_e_cancelamento()
        {
            // Each transaction is picked by type with Single, so their order does not matter, but
            // each type must appear exactly once.
            var conciliacao = Leia(Path.Combine(Dados, "SafrapayV0017.txt"));

            Assert.Equal("V001.7", conciliacao.LayoutDeConciliacaoDeCartao);
            Assert.Equal(2, conciliacao.TransacaoDeCartao.Count);

            var venda = conciliacao.TransacaoDeCartao.Single(t => t.TipoDeOperacao == TipoDeOperacao.Venda);
            Assert.Equal(100.00m, venda.ValorVenda);
            // 100.00 gross less 2.47 gives 97.53; the cents must survive the reading.
            Assert.Equal(2.47m, venda.ValorTaxaDeDesconto);
            Assert.Equal(97.53m, venda.ValorLiquido);

            // The cancellation's hour takes six columns, so the record's sequence is read where it is.
            var cancelamento = conciliacao.TransacaoDeCartao.Single(t => t.TipoDeOperacao == TipoDeOperacao.Cancelamento);
            Assert.Equal("000000123456", cancelamento.NumeroDocNsu);
            Assert.Equal(new DateTime(2024, 1, 16), cancelamento.DataVencimento);
            Assert.Equal(3, cancelamento.NumeroRvRo);
            // ResumoId is the same sequence as NumeroRvRo (3), kept as eight-digit text.
            Assert.Equal("00000003", cancelamento.ResumoId);
        }

        [Fact]
        public void Sipag_V704_pagamento_le_ajuste_programado()
        {
            // The statement yields one transaction, under operator code 026.
            var conciliacao = Leia(Path.Combine(Dados, "SipagPagamentoV704.txt"));

            Assert.Equal("V7.0.4P", conciliacao.LayoutDeConciliacaoDeCartao);
            Assert.Equal("026", conciliacao.Operadora);
            var ajuste = Assert.Single(conciliacao.TransacaoDeCartao);
            Assert.Equal(TipoDeOperacao.Cancelamento, ajuste.TipoDeOperacao);
            Assert.Equal("000000123457", ajuste.NumeroCv);
            Assert.Equal(150.00m, ajuste.ValorVenda);
            // The adjustment amount is the negative of the 150.00 gross, and the transaction is
            // typed as a cancellation.
            Assert.Equal(-150.00m, ajuste.ValorAjuste);
            Assert.Equal("CANCELAMENTO", ajuste.DescricaoMotivoAjuste);
        }

        /// <summary>A dollar summary (022) and its sale (024) added to the EEVC statement.</summary>
        [Fact]
        public void RedeCard_EEVC_venda_em_dolar_tem_liquido_sem_o_desconto()
        {
            var linhas = File.ReadAllLines(Path.Combine(Dados, "RedeCardEevc.txt")).ToList();
            // Both lines go in before the file's last line, after the original records.
            linhas.InsertRange(linhas.Count - 1, new[]
            {
                "02201234567800000030134101234000001234561501202400001000000000010000000000000000000000000000000000000000000000300000000000009700140220241",
                "0240123456780000003011501202400000000000000000010000000000000000000411111******1111000000000500150120240000001234580000000000000000000000000300G7H8I9120000TERM000101US1",
            });

            // Single with a predicate requires exactly one dollar sale, while the file's original
            // transactions remain.
            var dolar = Assert.Single(Leia(linhas).TransacaoDeCartao, t => t.TipoDeOperacao == TipoDeOperacao.VendaDolar);
            Assert.Equal(100.00m, dolar.ValorVenda);
            Assert.Equal(3.00m, dolar.ValorTaxaDeDesconto);
            // 100.00 gross less the 3.00 fee gives 97.00 net, and the one instalment carries that
            // same net.
            Assert.Equal(97.00m, dolar.ValorLiquido);
            Assert.Equal(97.00m, Assert.Single(dolar.Parcelas).ValorParcela);
        }

        #endregion
    }
}
