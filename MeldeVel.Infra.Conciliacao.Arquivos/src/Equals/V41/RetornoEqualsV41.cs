/*
 * Reads a card-reconciliation return file whose header carries the tag CRC-FIN-4.1 and turns it
 * into one IConciliacaoCartao holding header data and a list of card transactions. A FileHelpers
 * multi-record engine splits the file into typed records. Its selector picks each type from the
 * line's two-digit prefix and throws on any other line. Conversion then empties the transaction
 * list, fills the header, and numbers lot, receipt and installment records by file position.
 * Finally it builds sale, payment, advance, adjustment and cancellation transactions, in that
 * order. Receipts join a lot, and installments join a receipt, by lying between it and the next
 * one; trailers and record 40 yield no transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Implements, for this layout, the two overridable steps of
    /// BaseLeitorDeArquivosConciliacaoDeCartao: building the parsing engine and converting the
    /// parsed records. Apart from one constant it keeps no state of its own. It works through
    /// LayoutDeConciliacaoDeCartao, ConciliacaoDeCartao and NomeDoArquivo, which the base exposes.
    /// </summary>
    public class RetornoEqualsV41 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Sentinel for "no next lot" in the sales grouping. It cannot collide with a real
        /// position, because PreencherSequenciaSeNecessario starts numbering at 1.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// The layout object must exist before any parsing, because the selector's error message,
        /// the operator lookup by name and the header step all read it. Setting it here means every
        /// instance carries a LayoutEqualsV41 from the start.
        /// </summary>
        public RetornoEqualsV41()
        {
            LayoutDeConciliacaoDeCartao = new LayoutEqualsV41();
        }

        /// <summary>
        /// The engine can only emit the types registered here, so every type the selector returns
        /// has to appear in this list. Adding a record code means changing both places. The order
        /// of the types in the list does not decide which type a line gets; the selector does.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector
                , typeof(Equals00HeaderV41)
                , typeof(Equals10LoteVendaV41)                      //Venda
                , typeof(Equals20ComprovanteVendaV41)
                , typeof(Equals21ComprovanteVendaParcelaV41)
                , typeof(Equals22TrailerCapturaV41)
                , typeof(Equals30LotePagamentoV41)
                , typeof(Equals31ComprovanteVendaPagamentoV41)
                , typeof(Equals32TrailerPagamentoV41)
                , typeof(Equals40AntecipacaoV41)
                , typeof(Equals41LoteAntecipacaoV41)
                , typeof(Equals42ComprovanteVendaAntecipacaoV41)
                , typeof(Equals43TrailerAntecipacaoV41)
                , typeof(Equals50AjusteV41)
                , typeof(Equals60LoteCancelamentoV41)
                , typeof(Equals61ComprovanteVendaCancelamentoV41)
                , typeof(Equals62ComprovanteVendaCancelamentoParcelaV41)
                , typeof(Equals99TrailerV41)
            );
        }

        /// <summary>
        /// Each raw line is mapped to its record type by its two-digit code, checking the header,
        /// then the details, then the trailers. An unknown code stops the whole import with a
        /// layout error.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {

            // No prefix appears in two groups, so the order of these three checks does not change
            // which type a line gets.
            Type type;
            if (ValidaHeaders(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            Type typef;
            if (ValidaTrailer(recordString, out typef)) return typef;

            // Reached for a blank line, for a 00 line without the layout tag, and for any other
            // prefix, including a code preceded by a space. The message names the expected layout
            // code and description from LayoutDeConciliacaoDeCartao.
            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        /// <summary>
        /// Returns true with the header type only for a tagged 00 line. Otherwise it sets the out
        /// value to null, so the caller moves on to the detail checks.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            //Header
            if (SeFor00HeaderDoArquivo(recordString))
            {
                type = typeof(Equals00HeaderV41);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Twelve codes are checked: the lot, receipt and installment records of each block, plus
        /// 40 and 50, which stand alone. A line matching none of them gets null and false, and the
        /// caller tries the trailers next.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor10HeaderDoLoteVenda(recordString))
            {
                type1 = typeof(Equals10LoteVendaV41);
                return true;
            }
            if (SeFor20ComprovanteDeVenda(recordString))
            {
                type1 = typeof(Equals20ComprovanteVendaV41);
                return true;
            }
            if (SeFor21ComprovanteDeVendaParcela(recordString))
            {
                type1 = typeof(Equals21ComprovanteVendaParcelaV41);
                return true;
            }
            if (SeFor30LoteDePagamento(recordString))
            {
                type1 = typeof(Equals30LotePagamentoV41);
                return true;
            }
            if (SeFor31ComprovanteDeVendaNoPagamento(recordString))
            {
                type1 = typeof(Equals31ComprovanteVendaPagamentoV41);
                return true;
            }
            if (SeFor40Antecipacao(recordString))
            {
                type1 = typeof(Equals40AntecipacaoV41);
                return true;
            }
            if (SeFor41AntecipacaoLote(recordString))
            {
                type1 = typeof(Equals41LoteAntecipacaoV41);
                return true;
            }
            if (SeFor42AntecipacaoComprovanteDeVenda(recordString))
            {
                type1 = typeof(Equals42ComprovanteVendaAntecipacaoV41);
                return true;
            }
            if (SeFor50Ajuste(recordString))
            {
                type1 = typeof(Equals50AjusteV41);
                return true;
            }
            if (SeFor60LoteCancelamento(recordString))
            {
                type1 = typeof(Equals60LoteCancelamentoV41);
                return true;
            }
            if (SeFor61ComprovanteDeVendaNoCancelamento(recordString))
            {
                type1 = typeof(Equals61ComprovanteVendaCancelamentoV41);
                return true;
            }
            if (SeFor62ComprovanteDeVendaParcelaNoCancelamento(recordString))
            {
                type1 = typeof(Equals62ComprovanteVendaCancelamentoParcelaV41);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Codes 22, 32, 43 and 99 are accepted here so the file parses. The conversion steps never
        /// read these records, and they get no Sequencia.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            //Header X Trailler
            if (SeFor22TrailerVenda(recordString))
            {
                typef = typeof(Equals22TrailerCapturaV41);
                return true;
            }
            if (SeFor32TrailerPagamento(recordString))
            {
                typef = typeof(Equals32TrailerPagamentoV41);
                return true;
            }
            if (SeFor43TrailerAntecipacao(recordString))
            {
                typef = typeof(Equals43TrailerAntecipacaoV41);
                return true;
            }
            if (SeFor99Trailer(recordString))
            {
                typef = typeof(Equals99TrailerV41);
                return true;
            }

            typef = null;
            return false;
        }

        #region [ Métodos para identificar o tipo de registro a ser utilizado ]

        /// <summary>
        /// Only the file header also has to contain the layout tag. That makes a file from another
        /// layout version fail at its first line instead of being read.
        /// </summary>
        private static bool SeFor00HeaderDoArquivo(string recordString) => recordString.StartsWith("00") && recordString.Contains("CRC-FIN-4.1");
        /// <summary>
        /// From here on, each test looks only at the first two characters, so the line's length and
        /// the rest of its content are not checked at this point. String.StartsWith returns false
        /// for a line shorter than two characters.
        /// </summary>
        private static bool SeFor10HeaderDoLoteVenda(string recordString) => recordString.StartsWith("10");
        private static bool SeFor20ComprovanteDeVenda(string recordString) => recordString.StartsWith("20");
        private static bool SeFor21ComprovanteDeVendaParcela(string recordString) => recordString.StartsWith("21");
        private static bool SeFor22TrailerVenda(string recordString) => recordString.StartsWith("22");

        private static bool SeFor30LoteDePagamento(string recordString) => recordString.StartsWith("30");
        private static bool SeFor31ComprovanteDeVendaNoPagamento(string recordString) => recordString.StartsWith("31");
        private static bool SeFor32TrailerPagamento(string recordString) => recordString.StartsWith("32");

        /// <summary>
        /// Record 40 is recognized and parsed, yet no conversion step reads it, and it gets no
        /// Sequencia.
        /// </summary>
        private static bool SeFor40Antecipacao(string recordString) => recordString.StartsWith("40");
        private static bool SeFor41AntecipacaoLote(string recordString) => recordString.StartsWith("41");
        private static bool SeFor42AntecipacaoComprovanteDeVenda(string recordString) => recordString.StartsWith("42");
        private static bool SeFor43TrailerAntecipacao(string recordString) => recordString.StartsWith("43");

        private static bool SeFor50Ajuste(string recordString) => recordString.StartsWith("50");

        private static bool SeFor60LoteCancelamento(string recordString) => recordString.StartsWith("60");
        private static bool SeFor61ComprovanteDeVendaNoCancelamento(string recordString) => recordString.StartsWith("61");
        private static bool SeFor62ComprovanteDeVendaParcelaNoCancelamento(string recordString) => recordString.StartsWith("62");

        private static bool SeFor99Trailer(string recordString) => recordString.StartsWith("99");

        #endregion

        /// <summary>
        /// The transaction list is cleared first, because this instance's ConciliacaoDeCartao is
        /// reused between files and would otherwise keep the previous file's transactions.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // Header fields and the transaction list are separate parts of ConciliacaoDeCartao, so
            // these two steps do not depend on each other's order.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            // Returns the ConciliacaoDeCartao property itself, which the steps above filled in
            // place.
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // This must run first: the sales, payment and advance grouping compares Sequencia
            // values, and those are still unset until this call.
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivoDeRetorno);
            // Transactions are appended in this order, so the final list holds all sales first,
            // then payments, advances, adjustments and cancellations.
            PreencherTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            // The payment step's duplicate check scans the whole list, sales included. Sales carry
            // TipoDeOperacao.Venda, so only payments added earlier in this same step can match.
            PreencherTransacoesDePagamentos(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesDeAntecipacao(listaDeRegistrosDoArquivoDeRetorno);
            // Neither of the last two steps reads Sequencia: adjustments stand alone, and
            // cancellations group by Nsr.
            PreencherTransacoesDAjustes(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesDeCancelamentoVenda(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Gives every lot, receipt and installment record its position in the file, counting from
        /// 1. Grouping for sales, payments and advances relies on these positions, so this must run
        /// before those steps. Headers, trailers and records 40 and 50 are not counted.
        /// </summary>
        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Starting at 1 keeps 0 free, and the grouping methods use 0 to mean "no next lot".
            // Example: records 00, 10, 20, 21, 40, 20, 22 are numbered 10=1, 20=2, 21=3, 20=4. The
            // 40 in between takes no number.
            var seq = 1;
            // One counter is shared by all record types, so Sequencia values are unique across the
            // file and rise in file order. A plain greater-than or less-than test can therefore
            // place any record between two lots or receipts.
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                if (registro is Equals10LoteVendaV41)
                {
                    (registro as Equals10LoteVendaV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }

                if (registro is Equals20ComprovanteVendaV41)
                {
                    (registro as Equals20ComprovanteVendaV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }

                if (registro is Equals21ComprovanteVendaParcelaV41)
                {
                    (registro as Equals21ComprovanteVendaParcelaV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }

                if (registro is Equals30LotePagamentoV41)
                {
                    (registro as Equals30LotePagamentoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }

                if (registro is Equals31ComprovanteVendaPagamentoV41)
                {
                    (registro as Equals31ComprovanteVendaPagamentoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }

                if (registro is Equals41LoteAntecipacaoV41)
                {
                    (registro as Equals41LoteAntecipacaoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }
                if (registro is Equals42ComprovanteVendaAntecipacaoV41)
                {
                    (registro as Equals42ComprovanteVendaAntecipacaoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }
                if (registro is Equals60LoteCancelamentoV41)
                {
                    (registro as Equals60LoteCancelamentoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }
                if (registro is Equals61ComprovanteVendaCancelamentoV41)
                {
                    (registro as Equals61ComprovanteVendaCancelamentoV41).Sequencia = seq;
                    seq += 1;
                    continue;
                }
                // This is the last branch, so it needs no continue. Any other record type falls
                // through with its Sequencia left unset.
                if (registro is Equals62ComprovanteVendaCancelamentoParcelaV41)
                {
                    (registro as Equals62ComprovanteVendaCancelamentoParcelaV41).Sequencia = seq;
                    seq += 1;
                }
            }
        }

        /// <summary>
        /// Builds one Ralnodex transaction per 61 receipt, with its 62 installments, placing each
        /// receipt under the 60 lot it follows by Nsr. Unlike the payment step, no lot code is
        /// compared, so position alone decides the grouping.
        /// </summary>
        private void PreencherTransacoesDeCancelamentoVenda(object[] registrosDoArquivo)
        {
            // Each list is filtered by exact type, so subclasses of these records would not be
            // included.
            var lotesDeCancelamento = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals60LoteCancelamentoV41)).Cast<Equals60LoteCancelamentoV41>().ToList();
            var comprovantesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals61ComprovanteVendaCancelamentoV41)).Cast<Equals61ComprovanteVendaCancelamentoV41>().ToList();
            var parcelasDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals62ComprovanteVendaCancelamentoParcelaV41)).Cast<Equals62ComprovanteVendaCancelamentoParcelaV41>().ToList();
            foreach (var loteDeVenda in lotesDeCancelamento)
            {
                // Cancellation grouping uses Nsr instead of Sequencia. Each lot takes the 61
                // records whose Nsr falls between its own and the next lot's. For example, lots at
                // Nsr 5 and 12 take receipts 6 through 11. It expects the file to list lots in
                // ascending Nsr order.
                var proxLote = lotesDeCancelamento.FirstOrDefault(l => l.Nsr.To<int>() > loteDeVenda.Nsr.To<int>());
                // A receipt whose Nsr is below the first lot's produces no transaction, and a lot
                // with no receipts after it adds nothing.
                var vendasDoLoteAtual = comprovantesDeVenda.Where(x => x.Nsr.To<int>() > loteDeVenda.Nsr.To<int>() && (proxLote == null || x.Nsr.To<int>() < proxLote.Nsr.To<int>())).ToList();

                foreach (var comprovanteVenda in vendasDoLoteAtual)
                {
                    // proxVenda is the first later receipt in the same lot. Example: receipts at
                    // Nsr 6 and 9, installments at 7, 8, 10 and 11, and the next lot at 12.
                    // Installments 7 and 8 go to the first receipt, and 10 and 11 go to the
                    // second.
                    var proxVenda = vendasDoLoteAtual.FirstOrDefault(l => l.Nsr.To<int>() > comprovanteVenda.Nsr.To<int>());
                    // The installments of one cancelled sale are the 62 records between that
                    // receipt and the next one. The last receipt of a lot is bounded by the
                    // next lot, or runs to the end of the file when there is no later lot.
                    var parcelasDaVendaAtual = parcelasDeVenda.Where(x => x.Nsr.To<int>() > comprovanteVenda.Nsr.To<int>() && (proxVenda != null ? x.Nsr.To<int>() < proxVenda.Nsr.To<int>() : (proxLote == null || x.Nsr.To<int>() < proxLote.Nsr.To<int>()))).ToList();

                    var transacao = ObterTransacaoCancelamentoVenda(loteDeVenda, comprovanteVenda, parcelasDaVendaAtual);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        /// <summary>
        /// Uses LoteUnico rather than LoteAdquirente as the lot key: cut to 9 digits for NumeroRvRo
        /// and kept untouched in ResumoId. Example: " 000042 " trims to "42" and pads to
        /// "000000042" before the int conversion.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamentoVenda(Equals60LoteCancelamentoV41 loteDeVenda, Equals61ComprovanteVendaCancelamentoV41 comprovanteVenda, List<Equals62ComprovanteVendaCancelamentoParcelaV41> parcelasVenda)
        {
            // Leading zeros are removed, then the value is padded or cut to its last 9 digits
            // before the int conversion. For example, "000000001234567890" becomes "234567890",
            // which fits in an int.
            var remessaPorFilial = loteDeVenda.LoteUnico.Trim().TrimStart('0');
            remessaPorFilial = remessaPorFilial.PadLeft(9, '0').Substring(remessaPorFilial.PadLeft(9, '0').Length - 9);

            // Built with the same reconciliation and operation type as a sale, but amounts come
            // from the cancellation fields of the 61 record, and bank data is left empty. The lot
            // date fills every date except the sale date. Both installment net fields repeat the
            // net cancellation amount. decimal.ToString("00") yields "00" for StatusTransacao and
            // "01" for TipoDeTransacao.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Ralnodex,
                TipoDeOperacao = TipoDeOperacao.Venda,
                Operadora = ObterOperadoraPorNomeSeNessessario(loteDeVenda.CodigoOperadora, loteDeVenda.NomeAdquirente).TrimStart('0'),
                NumeroFilial = loteDeVenda.NumeroDaFilial.Trim().TrimStart('0'),
                Bandeira = loteDeVenda.Bandeira.Trim().TrimStart('0'),
                NumeroRvRo = remessaPorFilial.To<int>(),
                DataRvRo = loteDeVenda.DataLote,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataDebitoCredito = loteDeVenda.DataLote,
                DataTransacaoCv = comprovanteVenda.DataDaVenda,
                NumeroCv = comprovanteVenda.NumeroNsu.Trim(),
                NumeroDocNsu = comprovanteVenda.NumeroNsu.Trim(),
                DataProcessamento = loteDeVenda.DataLote,
                ValorVenda = comprovanteVenda.ValorBrutoCancelamento,
                ValorTaxaDeDesconto = comprovanteVenda.ValorComissaoCancelamento,
                ValorLiquido = comprovanteVenda.ValorLiquidoCancelamento,
                PercentualTaxaDeDesconto = comprovanteVenda.PercentualComissaoVenda,
                DataVencimento = loteDeVenda.DataLote,
                StatusTransacao = decimal.Zero.ToString("00"),
                NumeroAutorizacao = comprovanteVenda.NumeroAutorizacao?.Trim(),
                NumeroDoCartao = string.Empty,
                Produto = loteDeVenda.Produto.TrimStart('0').PadLeft(3, '0'),
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = string.Empty,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = loteDeVenda.QtdeParcelas.To<int>(),
                ResumoId = loteDeVenda.LoteUnico,
                TransacaoId = comprovanteVenda.NumeroNsu.Trim(),
                ValorLiquidoParcela1 = comprovanteVenda.ValorLiquidoCancelamento,
                ValorLiquidoDemaisParcelas = comprovanteVenda.ValorLiquidoCancelamento,
                NumeroPedido = string.Empty,
                Tid = comprovanteVenda.NumeroTid?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Automatico,
            };
            // Installments of a cancelled sale copy card, due date, authorization and status from
            // the transaction, so this must run after the transaction is fully set.
            FormatarParcelasDaTransacaoCancelamentoVenda(parcelasVenda, transacao);
            return transacao;
        }

        /// <summary>
        /// Turns each 62 record into a TransacaoDeCartaoParcela. NumeroParcela takes the record's
        /// Nsr, and the card number copied from the transaction is always empty here. With no 62
        /// records, Parcelas is set to an empty list rather than left as it was.
        /// </summary>
        private static void FormatarParcelasDaTransacaoCancelamentoVenda(List<Equals62ComprovanteVendaCancelamentoParcelaV41> parcelasVenda, TransacaoDeCartao transacao)
        {
            var parcelas = new List<TransacaoDeCartaoParcela>();
            foreach (var parcela in parcelasVenda)
            {
                var registroTemp = new TransacaoDeCartaoParcela
                {
                    NumeroParcela = parcela.Nsr,
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = parcela.ValorLiquidoCancelamento
                };

                parcelas.Add(registroTemp);
            }
            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Builds one Financeira advance transaction per 42 receipt that belongs to a 41 lot. No
        /// installment list is attached to these transactions.
        /// </summary>
        private void PreencherTransacoesDeAntecipacao(object[] registrosDoArquivo)
        {
            var lotesDeAntecipacao = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals41LoteAntecipacaoV41)).Cast<Equals41LoteAntecipacaoV41>().ToList();
            var comprovantesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals42ComprovanteVendaAntecipacaoV41)).Cast<Equals42ComprovanteVendaAntecipacaoV41>().ToList();

            foreach (var loteDePagamento in lotesDeAntecipacao)
            {
                // In an advance lot, a receipt must match the acquirer lot, the lot and the
                // installment number, and must fall inside the lot's range of positions.
                var proxLote = lotesDeAntecipacao.FirstOrDefault(l => l.Sequencia > loteDePagamento.Sequencia);
                // The lot list keeps file order and Sequencia rises with it, so the first lot with
                // a larger Sequencia is the one directly after this lot. 0 stands for none.
                var sequenciaProximoLote = proxLote != null ? proxLote.Sequencia : 0;

                var vendasDoLoteAtual = comprovantesDeVenda.Where(x => x.LoteAdquirente.Trim() == loteDePagamento.LoteAdquirente.Trim() && x.Lote.Trim() == loteDePagamento.Lote.Trim() &&
                                                                       x.NumeroDaParcela == loteDePagamento.NumeroParcela && x.Sequencia > loteDePagamento.Sequencia &&
                                                                       (x.Sequencia < sequenciaProximoLote || sequenciaProximoLote == 0)).ToList();

                // A receipt whose codes or installment number match no lot whose range it lies in
                // yields no transaction. Unlike the payment step, this step has no duplicate
                // check.
                foreach (var comprovanteDePagamento in vendasDoLoteAtual)
                {
                    var transacao = ObterTransacaoAntecipacao(loteDePagamento, comprovanteDePagamento);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        /// <summary>
        /// Takes the lot key from LoteAdquirente, cut to its last 9 digits as in the other
        /// builders, and keeps it untrimmed in ResumoId.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAntecipacao(Equals41LoteAntecipacaoV41 loteDePagamento, Equals42ComprovanteVendaAntecipacaoV41 comprovanteDePagamento)
        {
            var remessaPorFilial = loteDePagamento.LoteAdquirente.Trim().TrimStart('0');
            remessaPorFilial = remessaPorFilial.PadLeft(9, '0').Substring(remessaPorFilial.PadLeft(9, '0').Length - 9);
            // The rate is the fee over gross, as a percentage rounded to 2 places. For example,
            // 2.50 / 100.00 gives 2.50. A gross of zero gives 0 so nothing divides by zero.
            var percentualDesconto = comprovanteDePagamento.ValorBrutoParcelaOriginal > 0 ? (comprovanteDePagamento.ValorTaxaParcelaOriginal / comprovanteDePagamento.ValorBrutoParcelaOriginal) * 100 : 0;

            // Bank, agency and account come from the 42 receipt, not the lot. DataDebitoCredito is
            // the advance date, and DataVencimento is the lot's due date. ValorTaxaDeDesconto
            // holds the settlement commission, while the percentage above uses the original
            // installment fee, so the two can differ. Math.Round rounds half to even by default,
            // so a rate of 3.125 is stored as 3.12.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Financeira,
                TipoDeOperacao = TipoDeOperacao.Antecipacao,
                Operadora = ObterOperadoraPorNomeSeNessessario(loteDePagamento.CodigoOperadora, loteDePagamento.NomeAdquirente).TrimStart('0'),
                NumeroFilial = loteDePagamento.NumeroDaFilial.Trim().TrimStart('0'),
                Bandeira = loteDePagamento.Bandeira.Trim().TrimStart('0'),
                NumeroRvRo = remessaPorFilial.To<int>(),
                DataRvRo = loteDePagamento.DataLote,
                BancoCredito = comprovanteDePagamento.Banco,
                AgenciaCredito = comprovanteDePagamento.Agencia,
                ContaCredito = comprovanteDePagamento.Conta,
                DataDebitoCredito = loteDePagamento.DataAntecipacao,
                DataTransacaoCv = comprovanteDePagamento.DataDaVenda,
                NumeroCv = comprovanteDePagamento.NumeroNsu.Trim(),
                NumeroDocNsu = comprovanteDePagamento.NumeroNsu.Trim(),
                DataProcessamento = loteDePagamento.DataLote,
                ValorVenda = comprovanteDePagamento.ValorBrutoParcelaOriginal,
                ValorTaxaDeDesconto = comprovanteDePagamento.ValorComissaoLiquidacao,
                ValorLiquido = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                PercentualTaxaDeDesconto = Math.Round(percentualDesconto, 2),
                DataVencimento = loteDePagamento.DataVencimento,
                StatusTransacao = decimal.Zero.ToString("00"),
                NumeroAutorizacao = comprovanteDePagamento.NumeroAutorizacao?.Trim(),
                NumeroDoCartao = comprovanteDePagamento.NumeroDoCartao?.Trim(),
                Produto = loteDePagamento.Produto.TrimStart('0').PadLeft(3, '0'),
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = comprovanteDePagamento.NumeroDaParcela,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = comprovanteDePagamento.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = comprovanteDePagamento.NumeroDeParcelas.To<int>(),
                ResumoId = loteDePagamento.LoteAdquirente,
                TransacaoId = comprovanteDePagamento.NumeroNsu.Trim(),
                ValorLiquidoParcela1 = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                ValorLiquidoDemaisParcelas = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                NumeroPedido = string.Empty,
                Tid = comprovanteDePagamento.NumeroTid?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Automatico,
            };
            return transacao;
        }

        /// <summary>
        /// Builds one Financeira payment transaction per 31 receipt that matches a 30 lot by codes
        /// and position, keeping only the first copy of a repeated payment.
        /// </summary>
        private void PreencherTransacoesDePagamentos(object[] registrosDoArquivo)
        {
            // Payment lots are ordered by Nsr here, but the boundary to the next lot below is
            // found by Sequencia, so this works only while Nsr order and file order agree.
            var lotesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals30LotePagamentoV41)).Cast<Equals30LotePagamentoV41>().OrderBy(x => x.Nsr).ToList();
            // Receipts are sorted by Lote, then Nsr, and each lot's subset keeps this order. The
            // order therefore decides the sequence in which transactions are added and, together
            // with the lot order, which copy of a repeated payment survives the duplicate check.
            var comprovantesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals31ComprovanteVendaPagamentoV41)).Cast<Equals31ComprovanteVendaPagamentoV41>().OrderBy(x=> x.Lote).ThenBy(x=> x.Nsr).ToList();

            foreach (var loteDePagamento in lotesDeVenda)
            {
                // The first lot with a larger Sequencia bounds the current one; a Sequencia of 0
                // means this is the last lot, so its receipts run to the end of the file.
                var proxLote = lotesDeVenda.FirstOrDefault(l => l.Sequencia > loteDePagamento.Sequencia);
                var sequenciaProximoLote = proxLote != null ? proxLote.Sequencia : 0;

                // A receipt belongs to this lot only if its acquirer lot and lot codes match and
                // its position lies between this lot and the next one. A receipt that matches the
                // codes but sits in another lot's range is not used here.
                var vendasDoLoteAtual = comprovantesDeVenda.Where(x => x.LoteAdquirente.Trim() == loteDePagamento.LoteAdquirente.Trim() && x.Lote.Trim() == loteDePagamento.Lote.Trim() && x.Sequencia > loteDePagamento.Sequencia &&
                                                                       (x.Sequencia < sequenciaProximoLote || sequenciaProximoLote == 0)).ToList();
                // A 31 record inside this lot's range whose codes differ from this lot's belongs
                // to no lot and produces no transaction.
                foreach (var comprovanteDePagamento in vendasDoLoteAtual)
                {
                    var transacao = ObterTransacaoPagamento(loteDePagamento, comprovanteDePagamento);
                    // The same payment can appear again under another lot with matching keys. Only
                    // the first occurrence is kept, matched on NSU, authorization, installment and
                    // operation type.
                    if (ConciliacaoDeCartao.TransacaoDeCartao.Exists(x => x.NumeroDocNsu == transacao.NumeroDocNsu && x.NumeroAutorizacao == transacao.NumeroAutorizacao && x.NumeroDaParacelaRv == transacao.NumeroDaParacelaRv && x.TipoDeOperacao == transacao.TipoDeOperacao))
                        continue;
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        /// <summary>
        /// Bank data, payment date, installment number and installment count come from the 30 lot.
        /// Amounts, NSU, authorization, card and terminal come from the 31 receipt.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoPagamento(Equals30LotePagamentoV41 loteDePagamento, Equals31ComprovanteVendaPagamentoV41 comprovanteDePagamento)
        {
            var remessaPorFilial = loteDePagamento.LoteAdquirente.Trim().TrimStart('0');
            remessaPorFilial = remessaPorFilial.PadLeft(9, '0').Substring(remessaPorFilial.PadLeft(9, '0').Length - 9);
            // Example: a commission of 1.80 on a gross of 60.00 gives 3.00. A gross of 0 or less
            // gives 0.
            var percentualDesconto = comprovanteDePagamento.ValorBrutoParcelaOriginal > 0 ? (comprovanteDePagamento.ValorComissaoParcelaOriginal / comprovanteDePagamento.ValorBrutoParcelaOriginal) * 100 : 0;

            // DataVencimento and DataDebitoCredito both take the lot's payment date. ResumoId is
            // the trimmed acquirer lot. The fee field holds the same commission the rate was
            // computed from.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Financeira,
                TipoDeOperacao = TipoDeOperacao.Pagamento,
                Operadora = ObterOperadoraPorNomeSeNessessario(loteDePagamento.CodigoOperadora, loteDePagamento.NomeAdquirente).TrimStart('0'),
                NumeroFilial = loteDePagamento.NumeroDaFilial.Trim().TrimStart('0'),
                Bandeira = loteDePagamento.Bandeira.Trim().TrimStart('0'),
                NumeroRvRo = remessaPorFilial.To<int>(),
                DataRvRo = loteDePagamento.DataLote,
                BancoCredito = loteDePagamento.Banco,
                AgenciaCredito = loteDePagamento.Agencia,
                ContaCredito = loteDePagamento.Conta,
                DataDebitoCredito = loteDePagamento.DataPagamento,
                DataTransacaoCv = comprovanteDePagamento.DataDaVenda,
                NumeroCv = comprovanteDePagamento.NumeroNsu.Trim(),
                NumeroDocNsu = comprovanteDePagamento.NumeroNsu.Trim(),
                DataProcessamento = loteDePagamento.DataLote,
                ValorVenda = comprovanteDePagamento.ValorBrutoParcelaOriginal,
                ValorTaxaDeDesconto = comprovanteDePagamento.ValorComissaoParcelaOriginal,
                ValorLiquido = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                PercentualTaxaDeDesconto = Math.Round(percentualDesconto, 2),
                DataVencimento = loteDePagamento.DataPagamento,
                StatusTransacao = decimal.Zero.ToString("00"),
                NumeroAutorizacao = comprovanteDePagamento.NumeroAutorizacao?.Trim(),
                NumeroDoCartao = comprovanteDePagamento.NumeroDoCartao?.Trim(),
                Produto = loteDePagamento.Produto.TrimStart('0').PadLeft(3,'0'),
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = loteDePagamento.NumeroDaParcela,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = comprovanteDePagamento.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = loteDePagamento.NumeroParcelas.To<int>(),
                ResumoId = loteDePagamento.LoteAdquirente.Trim(),
                TransacaoId = comprovanteDePagamento.NumeroNsu.Trim(),
                ValorLiquidoParcela1 = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                ValorLiquidoDemaisParcelas = comprovanteDePagamento.ValorLiquidoParcelaOriginal,
                NumeroPedido = string.Empty,
                Tid = comprovanteDePagamento.NumeroTid?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Automatico,
            };
            return transacao;
        }

        /// <summary>
        /// Each 50 record becomes one transaction on its own, with no lot or position lookup, so
        /// this step does not depend on Sequencia.
        /// </summary>
        private void PreencherTransacoesDAjustes(object[] registrosDoArquivo)
        {
            var ajustes = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals50AjusteV41)).Cast<Equals50AjusteV41>().ToList();

            foreach (var comprovanteDeAjuste in ajustes)
            {
                var transacao = ObterTransacaoAjustes(comprovanteDeAjuste);
                // ObterTransacaoAjustes always returns an object, so this check never skips an
                // adjustment.
                if (transacao != null)
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Example: an NSU of "123456789012" keeps its last 9 characters, "456789012", while
        /// "12345" is padded to "000012345". Unlike lot codes, leading zeros are not stripped
        /// first. Rate example: a discount of -1.50 on a gross of 60.00 gives -2.50, stored as
        /// 2.50.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjustes(Equals50AjusteV41 comprovanteDeAjuste)
        {
            // An adjustment has no lot code, so the RV number comes from the NSU, kept to its last
            // 9 characters. A null NSU leaves this null.
            var remessaPorFilial = comprovanteDeAjuste.NumeroNsu?.Trim();
            // The fallback "0" is used only for the length, and only when the NSU is null; in that
            // case the null-conditional call gives null before Substring runs.
            remessaPorFilial = comprovanteDeAjuste.NumeroNsu?.Trim().PadLeft(9, '0').Substring((remessaPorFilial ?? "0").PadLeft(9, '0').Length - 9);
            // The rate is always stored as a positive number. Amounts below are stored as absolute
            // values too, and the sign is carried only by TipoAjuste: "C" means credit and
            // anything else means debit.
            var percentualDesconto = comprovanteDeAjuste.ValorBruto > 0 ? Math.Abs(decimal.Round(((comprovanteDeAjuste.ValorDesconto / comprovanteDeAjuste.ValorBruto) * 100), 2)) : 0;
            // When the sale date is blank, the adjustment date is used instead.
            var dataVenda = string.IsNullOrEmpty(comprovanteDeAjuste.DataDaVenda?.Trim()) ? comprovanteDeAjuste.DataAjuste : comprovanteDeAjuste.DataDaVenda.ConverteStringParaData("yyyyMMdd");

            // TipoAjuste must be exactly "C"; a lowercase or space-padded value counts as debit.
            // DescricaoAjuste fills MotivoAjuste, and the reason code without leading zeros fills
            // TipoDeAjuste. ResumoId takes the first 15 characters of the raw NSU, so that field
            // must be at least 15 characters long or Substring throws. DataRvRo takes the lot
            // date, and every other date takes the adjustment date. ValorAjuste repeats the
            // unsigned net value. Adjustments are marked for manual matching, unlike the other
            // transactions.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Financeira,
                TipoDeOperacao = comprovanteDeAjuste.TipoAjuste == "C" ? TipoDeOperacao.CreditoDeAjusteTaxa : TipoDeOperacao.DebitoDeAjusteTaxa,
                Operadora = ObterOperadoraPorNomeSeNessessario(comprovanteDeAjuste.CodigoOperadora, comprovanteDeAjuste.NomeAdquirente).TrimStart('0'),
                NumeroFilial = comprovanteDeAjuste.NumeroDaFilial.Trim().TrimStart('0'),
                Bandeira = comprovanteDeAjuste.Bandeira.Trim().TrimStart('0'),
                NumeroRvRo = remessaPorFilial.To<int>(),
                DataRvRo = comprovanteDeAjuste.DataDoLote,
                BancoCredito = comprovanteDeAjuste.Banco,
                AgenciaCredito = comprovanteDeAjuste.Agencia,
                ContaCredito = comprovanteDeAjuste.Conta,
                DataVencimento = comprovanteDeAjuste.DataAjuste,
                DataDebitoCredito = comprovanteDeAjuste.DataAjuste,
                DataProcessamento = comprovanteDeAjuste.DataAjuste,
                DataTransacaoCv = dataVenda,
                ValorVenda = Math.Abs(comprovanteDeAjuste.ValorBruto),
                ValorTaxaDeDesconto = Math.Abs(comprovanteDeAjuste.ValorDesconto),
                PercentualTaxaDeDesconto = percentualDesconto,
                NumeroDeParcelas = ExtensoesDeString.RetornaSomenteNumeros(comprovanteDeAjuste.QuantidadeParcelas).To<int>(),
                ValorLiquido = Math.Abs(comprovanteDeAjuste.ValorLiquido),
                StatusTransacao = "00",
                MotivoAjuste = comprovanteDeAjuste.DescricaoAjuste,
                TipoDeAjuste = comprovanteDeAjuste.MotivoAjuste.TrimStart('0'),
                ValorAjuste = Math.Abs(comprovanteDeAjuste.ValorLiquido),
                Produto = comprovanteDeAjuste.Produto.TrimStart('0').PadLeft(3, '0'),
                TipoDeTransacao = "00",
                ResumoId = comprovanteDeAjuste.NumeroNsu?.Substring(0, 15),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Manual,
                NumeroDocNsu = comprovanteDeAjuste.NumeroNsu?.Trim(),
                NumeroCv = comprovanteDeAjuste.NumeroNsu?.Trim(),
                NumeroAutorizacao = comprovanteDeAjuste.NumeroAutorizacao?.Trim(),
            };
            return transacao;
        }

        /// <summary>
        /// Builds one Ralnodex sale transaction per 20 receipt, with the 21 installments that
        /// follow it. Grouping uses Sequencia only; no lot code is compared.
        /// </summary>
        private void PreencherTransacoesDeVendas(object[] registrosDoArquivo)
        {
            var lotesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals10LoteVendaV41)).Cast<Equals10LoteVendaV41>().ToList();
            var comprovantesDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals20ComprovanteVendaV41)).Cast<Equals20ComprovanteVendaV41>().ToList();
            var parcelasDeVenda = registrosDoArquivo.Where(x => x.GetType() == typeof(Equals21ComprovanteVendaParcelaV41)).Cast<Equals21ComprovanteVendaParcelaV41>().ToList();

            foreach (var loteDeVenda in lotesDeVenda)
            {
                // The next lot is found by Nsr, but its Sequencia is what bounds the receipts.
                // Zero means there is no later lot.
                var proxLote = lotesDeVenda.FirstOrDefault(l => l.Nsr.To<int>() > loteDeVenda.Nsr.To<int>());
                var seqProximoLote = proxLote != null ? proxLote.Sequencia : Zero;
                // Example: 10(1), 20(2), 21(3), 21(4), 20(5), 21(6), 10(7), 20(8). The first lot
                // is bounded at 7 and takes receipts 2 and 5. Receipt 2 takes installments 3 and
                // 4, and receipt 5 takes 6. The second lot has no bound, so receipt 8 takes every
                // later installment.
                var vendasDoLoteAtual = comprovantesDeVenda.Where(x => x.Sequencia > loteDeVenda.Sequencia && (x.Sequencia < seqProximoLote || seqProximoLote == Zero)).ToList();

                foreach (var comprovanteVenda in vendasDoLoteAtual)
                {
                    // proxVenda is searched only within this lot's receipts, which keep file
                    // order.
                    var proxVenda = vendasDoLoteAtual.FirstOrDefault(l => l.Sequencia > comprovanteVenda.Sequencia);
                    // When there is no later receipt, the next lot's position becomes the bound,
                    // so installments do not run into the following lot. If this is the last lot
                    // as well, the value is zero and there is no upper bound.
                    var sequenciaProximaVenda = proxVenda != null ? proxVenda.Sequencia : seqProximoLote;
                    var parcelasDaVendaAtual = parcelasDeVenda.Where(x => x.Sequencia > comprovanteVenda.Sequencia && (x.Sequencia < sequenciaProximaVenda || sequenciaProximaVenda == 0)).ToList();

                    var transacao = ObterTransacaoVenda(loteDeVenda, comprovanteVenda, parcelasDaVendaAtual);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                }
            }
        }

        /// <summary>
        /// Lot data supplies bank details, payment date, installment count and the 9-digit lot
        /// number. The receipt supplies NSU, amounts, the commission rate as given in the file, and
        /// the net value of the first and later installments.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoVenda(Equals10LoteVendaV41 loteDeVenda, Equals20ComprovanteVendaV41 comprovanteVenda, List<Equals21ComprovanteVendaParcelaV41> parcelasVenda)
        {
            // Example: LoteAdquirente "0001234567890" loses its leading zeros to become
            // "1234567890", which is longer than 9 characters, so only "234567890" is kept.
            var remessaPorFilial = loteDeVenda.LoteAdquirente.Trim().TrimStart('0');
            remessaPorFilial = remessaPorFilial.PadLeft(9, '0').Substring(remessaPorFilial.PadLeft(9, '0').Length - 9);

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Ralnodex,
                TipoDeOperacao = TipoDeOperacao.Venda,
                Operadora = ObterOperadoraPorNomeSeNessessario(loteDeVenda.CodigoOperadora, loteDeVenda.NomeAdquirente).TrimStart('0'),
                NumeroFilial = loteDeVenda.NumeroDaFilial.Trim().TrimStart('0'),
                Bandeira = loteDeVenda.Bandeira.Trim().TrimStart('0'),
                NumeroRvRo = remessaPorFilial.To<int>(),
                DataRvRo = loteDeVenda.DataLote,
                BancoCredito = loteDeVenda.Banco,
                AgenciaCredito = loteDeVenda.Agencia,
                ContaCredito = loteDeVenda.Conta,
                DataDebitoCredito = loteDeVenda.DataPagamento,
                DataTransacaoCv = comprovanteVenda.DataDaVenda,
                NumeroCv = comprovanteVenda.NumeroNsu.Trim(),
                NumeroDocNsu = comprovanteVenda.NumeroNsu.Trim(),
                DataProcessamento = loteDeVenda.DataLote,
                ValorVenda = comprovanteVenda.ValorBruto,
                ValorTaxaDeDesconto = comprovanteVenda.ValorComissao,
                ValorLiquido = comprovanteVenda.ValorLiquido,
                PercentualTaxaDeDesconto = comprovanteVenda.PercentualComissao,
                DataVencimento = loteDeVenda.DataPagamento,
                StatusTransacao = decimal.Zero.ToString("00"),
                NumeroAutorizacao = comprovanteVenda.NumeroAutorizacao?.Trim(),
                NumeroDoCartao = string.Empty,
                Produto = loteDeVenda.Produto.TrimStart('0').PadLeft(3, '0'),
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = decimal.One.ToString("00"),
                NumeroDaParacelaRv = string.Empty,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = loteDeVenda.NumeroParcelas.To<int>(),
                ResumoId = loteDeVenda.LoteAdquirente,
                TransacaoId = comprovanteVenda.NumeroNsu.Trim(),
                ValorLiquidoParcela1 = comprovanteVenda.ValorLiquidoParcela1,
                ValorLiquidoDemaisParcelas = comprovanteVenda.ValorLiquidoDemaisParcela,
                NumeroPedido = string.Empty,
                Tid = comprovanteVenda.NumeroTid?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Automatico,
            };
            // Installments copy fields from the finished transaction, so this call has to stay
            // after the initializer.
            FormatarParcelasDaTransacao(parcelasVenda, transacao);
            return transacao;
        }

        /// <summary>
        /// Codes "099" and "000" are generic. For these, the operator is looked up by name,
        /// ignoring spaces, accents and case. If no name matches, the key of the default entry is
        /// returned.
        /// </summary>
        private string ObterOperadoraPorNomeSeNessessario(string operadora, string nomeOperadora)
        {
            // The comparison is exact, so a code such as "99" or " 099" is not treated as generic
            // and is returned unchanged. Callers only strip leading zeros from the result, so
            // "001" becomes "1".
            var operadoraGenerica = new List<string> { "099", "000" };
            if (!operadoraGenerica.Contains(operadora))
                return operadora;

            // If no name matches, this returns the default key. For string keys that is null, and
            // the TrimStart the callers apply to the result would then throw.
            return LayoutDeConciliacaoDeCartao.ObterOperadoras().FirstOrDefault(x => x.Value.RemovaEspacos().RemovaAcentos().ToUpper() == nomeOperadora.RemovaEspacos().RemovaAcentos().ToUpper()).Key;
        }

        /// <summary>
        /// Creates one installment per 21 record, numbered by the record's NumeroDaParcela and
        /// valued at its net installment amount. Card, due date, authorization and status repeat
        /// the parent sale's, so the card number is empty. No 21 records give an empty list.
        /// </summary>
        private static void FormatarParcelasDaTransacao(List<Equals21ComprovanteVendaParcelaV41> parcelasVenda, TransacaoDeCartao transacao)
        {
            var parcelas = new List<TransacaoDeCartaoParcela>();
            foreach (var parcela in parcelasVenda)
            {
                var registroTemp = new TransacaoDeCartaoParcela
                {
                    NumeroParcela = parcela.NumeroDaParcela,
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = parcela.ValorLiquidoParcela
                };

                parcelas.Add(registroTemp);
            }
            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Copies the layout code, the layout operator and the reconciliation type from
        /// LayoutDeConciliacaoDeCartao, and the file name from the base reader, onto
        /// ConciliacaoDeCartao. The reconciliation type here is the layout's, while each
        /// transaction sets its own Ralnodex or Financeira value.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // If there is no header record, the file date is left as it was.
            var headerCapturaDaConciliacao = (Equals00HeaderV41)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Equals00HeaderV41));
            // Only the first 00 record is read, although the selector accepts any number of them.
            if (headerCapturaDaConciliacao != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerCapturaDaConciliacao.DataArquivo;

            // This value is set on every call, whatever the file contains.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Cooperativo;//CONCILIAÇÃO COOPERATIVO
        }
    }
}
