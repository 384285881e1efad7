/*
 * Reads an American Express V3 statement file into a card reconciliation. A FileHelpers
 * multi-record engine picks one of six record classes for each line, mainly by the record code at
 * offset 44. ConvertaListaDeRegistrosEmTransacaoCartao then fills the shared ConciliacaoDeCartao
 * object in three steps: header data first, then one transaction per sale record matched to its
 * batch and summary, then one per adjustment matched to its batch. Batch headers supply the credit
 * bank, agency, account, payment date and the status character that separates sales from payments.
 * The layout object created in the constructor supplies the layout code, operator, flag and
 * product used throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3
{
    public class RetornoAmexV3 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public RetornoAmexV3()
        {
            // The layout must be set here because the selector's error message, the header copy
            // and every transaction's flag and product all read it.
            LayoutDeConciliacaoDeCartao = new LayoutAmexV3();
        }

        #region :: Protected methods ::

        /// <summary>
        /// Registers the six V3 record classes; FileHelpers calls CustomRecordSelector for each
        /// line to choose which class parses it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var selector = new RecordTypeSelector(CustomRecordSelector);
            var engine = new MultiRecordEngine(selector, typeof(Amex0HeaderDoArquivoV3)
                , typeof(Amex1HeaderDoLoteV3)
                , typeof(Amex3ResumoOperacaoV3)
                , typeof(Amex4ComprovanteVendaV3)
                , typeof(Amex5AjusteV3)
                , typeof(Amex9TrailerDoArquivoV3));
            return engine;
        }

        /// <summary>
        /// Tests the file header first, then the batch, summary, sale and adjustment records, then
        /// the trailer, and returns the first type whose test passes. A line matching none of them
        /// aborts the whole read with an exception naming the layout code and description. Every
        /// test first reads the three characters at offset 44, so a line shorter than 47 characters
        /// makes Substring throw before the layout message is reached.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            Type typef;
            if (ValidaTrailer(recordString, out typef)) return typef;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Amex0HeaderDoArquivoV3);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Each test requires a different code at offset 44, so at most one can match and their
        /// order does not change the result.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1HeaderDoLote(recordString))
            {
                type1 = typeof(Amex1HeaderDoLoteV3);
                return true;
            }

            if (SeFor3ResumoDeOperacao(recordString))
            {
                type1 = typeof(Amex3ResumoOperacaoV3);
                return true;
            }

            if (SeFor4ComprovanteDeVenda(recordString))
            {
                type1 = typeof(Amex4ComprovanteVendaV3);
                return true;
            }

            if (SeFor5Ajustes(recordString))
            {
                type1 = typeof(Amex5AjusteV3);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Amex9TrailerDoArquivoV3);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// A file header needs code "0,0", the fixed text at offset 71 and the version tag "V 3.0"
        /// at offset 102, so this reader rejects headers of other versions. Because of the
        /// &amp;&amp; order, the later offsets are only read once the code matches.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString)
        {
            return recordString.Substring(44, 3).Equals("0,0")
                   && recordString.Substring(71, 18).Equals("EXTRATO ELETR AMEX")
                   && recordString.Substring(102, 5).Equals("V 3.0");
        }

        /// <summary>
        /// A batch header carries code "1,0" and a status character at offset 248 that must be "F"
        /// or "P", the values in TipoDeTransacaoAmex. A "1,0" line with any other status matches no
        /// test and stops the read.
        /// </summary>
        private static bool SeFor1HeaderDoLote(string recordString)
        {
            return recordString.Substring(44, 3).Equals("1,0")
                   && (recordString.Substring(248, 1).Equals("F")
                       || recordString.Substring(248, 1).Equals("P")
                   );
        }

        private static bool SeFor3ResumoDeOperacao(string recordString)
        {
            return recordString.Substring(44, 3).Equals("3,0");
        }

        private static bool SeFor4ComprovanteDeVenda(string recordString)
        {
            return recordString.Substring(44, 3).Equals("4,0");
        }

        private static bool SeFor5Ajustes(string recordString)
        {
            return recordString.Substring(44, 3).Equals("5,0");
        }

        /// <summary>
        /// The trailer repeats the header's text and version checks, with code "9,0".
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString)
        {
            return recordString.Substring(44, 3).Equals("9,0")
                   && recordString.Substring(71, 18).Equals("EXTRATO ELETR AMEX")
                   && recordString.Substring(102, 5).Equals("V 3.0");
        }

        #endregion

        #region :: Metodos ::

        /// <summary>
        /// Clears earlier transactions so that a reused reader does not carry over records from a
        /// previous file. The header step must run first because every transaction copies
        /// ConciliacaoDeCartao.Operadora, which ObtemHeaderDaConciliacao sets.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Splits the parsed records by exact runtime type, keeping file order within each list.
        /// Sales are added before adjustments, so all sale and payment transactions come first in
        /// the result.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var lotesDePagamento = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Amex1HeaderDoLoteV3)).Cast<Amex1HeaderDoLoteV3>().ToList();
            var resumosDeOperacao = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Amex3ResumoOperacaoV3)).Cast<Amex3ResumoOperacaoV3>().ToList();
            var comprovantesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Amex4ComprovanteVendaV3)).Cast<Amex4ComprovanteVendaV3>().ToList();
            var comprovantesAjustados = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Amex5AjusteV3)).Cast<Amex5AjusteV3>().ToList();

            ObterTransacoesDeVendasEPagamentos(lotesDePagamento, resumosDeOperacao, comprovantesDeVenda);
            ObterTransacoesDeAjustes(lotesDePagamento, comprovantesAjustados);
        }

        /// <summary>
        /// An adjustment yields a transaction only when a batch header with the same branch and
        /// batch number exists, so unmatched adjustments are dropped. All items in ajustesDoLote
        /// share the batch number, and OrderBy is stable, so they keep file order.
        /// </summary>
        private void ObterTransacoesDeAjustes(List<Amex1HeaderDoLoteV3> lotesDePagamento, List<Amex5AjusteV3> comprovantesAjustados)
        {
            foreach (var lotePagamento in lotesDePagamento)
            {
                var ajustesDoLote = comprovantesAjustados
                                        .Where(x => x.NumeroDaFilial == lotePagamento.NumeroDaFilial
                                                    && x.NumeroLote == lotePagamento.NumeroLote
                                        ).OrderBy(x => x.NumeroLote);

                foreach (var comprovanteDeAjuste in ajustesDoLote)
                {
                    var trasacao = ObterTransacaoAjustes(lotePagamento, comprovanteDeAjuste);
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(trasacao);
                }
            }
        }

        /// <summary>
        /// Amounts are stored as absolute values, and the direction comes from TipoDeOperacao,
        /// which is taken from the first character of CodigoAjuste. Flag and product are the first
        /// ones the layout lists, or null when it lists none.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjustes(Amex1HeaderDoLoteV3 lotePagamento
            , Amex5AjusteV3 comprovanteDeAjuste)
        {
            var bandeira = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault();
            var produto = LayoutDeConciliacaoDeCartao.ObterProdutos().FirstOrDefault();
            // Fee rate as a percentage of gross, e.g. discount -3.50 on gross 100.00 gives 3.50. A
            // zero gross value gives a rate of zero.
            decimal percentualTaxa = comprovanteDeAjuste.ValorBruto == 0 ? 0 : Math.Abs(decimal.Round(comprovanteDeAjuste.ValorDesconto / comprovanteDeAjuste.ValorBruto * 100, 2));
            TipoDeOperacao tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovanteDeAjuste);

            // An adjustment with a positive NSU is matched at settlement by document, and a zero
            // NSU leaves it ungrouped. For example, NSU "000123" parses to 123 and gives
            // Documento.
            var tipoDeAcaoNaBaixa = TipoAgrupadorNaBaixaEnum.NaoAgrupa;
            if (tipoDeOperacao != TipoDeOperacao.Rejeitado)
                tipoDeAcaoNaBaixa = comprovanteDeAjuste.NumeroNsu.To<int>() > 0
                                        ? TipoAgrupadorNaBaixaEnum.Documento
                                        : TipoAgrupadorNaBaixaEnum.NaoAgrupa;

            // The bank keeps the last three characters of the batch field and the account the last
            // fifteen, so both fields must be at least that long. ResumoId is the first fifteen
            // characters of the transaction id, and the NSU fills both the document and CV
            // numbers.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(lotePagamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovanteDeAjuste.NumeroDaFilial,
                Bandeira = bandeira?.Codigo,
                NumeroRvRo = comprovanteDeAjuste.NumeroRvRo.To<int>(),

                DataRvRo = comprovanteDeAjuste.DataEnviojuste,
                BancoCredito = lotePagamento.Banco.Substring(lotePagamento.Banco.Length - 3, 3),
                AgenciaCredito = lotePagamento.Agencia,
                ContaCredito = lotePagamento.Conta.Substring(lotePagamento.Conta.Length - 15, 15),
                DataVencimento = lotePagamento.DataPagamento,
                DataDebitoCredito = lotePagamento.DataPagamento,
                DataProcessamento = comprovanteDeAjuste.DataEnviojuste,
                DataTransacaoCv = comprovanteDeAjuste.DataOriginal.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Abs(comprovanteDeAjuste.ValorBruto),
                ValorTaxaDeDesconto = Math.Abs(comprovanteDeAjuste.ValorDesconto),
                PercentualTaxaDeDesconto = percentualTaxa,
                NumeroDeParcelas = comprovanteDeAjuste.NrParcelas.To<int>(),
                ValorLiquido = Math.Abs(comprovanteDeAjuste.ValorLiquido),
                StatusTransacao = lotePagamento.StatusPagamento,
                MotivoAjuste = comprovanteDeAjuste.DescricaoAjuste,
                TipoDeAjuste = comprovanteDeAjuste.CodigoAjuste,
                ValorAjuste = Math.Abs(comprovanteDeAjuste.ValorLiquido),
                Produto = produto?.Codigo,
                TipoDeTransacao = lotePagamento.StatusPagamento,
                ResumoId = comprovanteDeAjuste.IdTransacaoNsu.Substring(0, 15),
                NumeroDoPvAjustado = comprovanteDeAjuste.NumeroPvOriginal,
                IdentificadoNaBaixaPor = tipoDeAcaoNaBaixa,
                NumeroDocNsu = comprovanteDeAjuste.NumeroNsu,
                NumeroCv = comprovanteDeAjuste.NumeroNsu,
                ValorTaxaDeAntecipacao = comprovanteDeAjuste.ValorTaxaAntecipacao
            };
            return transacao;
        }

        /// <summary>
        /// Only the first character of CodigoAjuste matters: "C" gives credit, while "D" and any
        /// other character give debit.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(Amex5AjusteV3 comprovanteDeAjuste)
        {
            var debOrCredit = comprovanteDeAjuste.CodigoAjuste.Substring(0, 1);
            switch (debOrCredit)
            {
                case "C":
                    return TipoDeOperacao.Credito;
                case "D":
                    return TipoDeOperacao.Debito;
                default:
                    return TipoDeOperacao.Debito;
            }
        }

        /// <summary>
        /// Walks the batches, then each batch's summaries ordered by SequencialRo, then each
        /// summary's sale records ordered by NumeroParcela, so transactions come out grouped by
        /// batch and summary. A sale record is linked by branch, batch number and SequencialCv
        /// equal to SequencialRo; a record with no matching batch and summary produces no
        /// transaction.
        /// </summary>
        private void ObterTransacoesDeVendasEPagamentos(List<Amex1HeaderDoLoteV3> lotesDePagamento, List<Amex3ResumoOperacaoV3> resumosDeOperacao, List<Amex4ComprovanteVendaV3> comprovantesDeVenda)
        {
            foreach (var lotePagamento in lotesDePagamento)
            {
                var resumosLote = resumosDeOperacao
                                      .Where(x => x.NumeroDaFilial == lotePagamento.NumeroDaFilial
                                                  && x.NumeroLote == lotePagamento.NumeroLote
                                      ).OrderBy(x => x.SequencialRo);

                foreach (var resumo in resumosLote)
                {
                    var comprovantesLote = comprovantesDeVenda
                                                .Where(x => x.NumeroDaFilial == lotePagamento.NumeroDaFilial
                                                            && x.NumeroLote == lotePagamento.NumeroLote
                                                            && x.SequencialCv == resumo.SequencialRo
                                                ).OrderBy(x => x.NumeroParcela);

                    foreach (var comprovanteVenda in comprovantesLote)
                    {
                        var transacao = ObterTransacao(lotePagamento, resumo, comprovanteVenda);
                        ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
                    }
                }
            }
        }

        /// <summary>
        /// The fee percentage comes from the summary totals and is applied to this record's own
        /// amount. Which amount is used depends on the installment number: zero uses the gross
        /// sale, one uses the first-installment value, and any higher number uses the value of the
        /// other installments.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(Amex1HeaderDoLoteV3 loteDePagamento, Amex3ResumoOperacaoV3 resumo, Amex4ComprovanteVendaV3 comprovanteVenda)
        {
            var bandeira = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault();
            var produto = LayoutDeConciliacaoDeCartao.ObterProdutos().FirstOrDefault();
            // Example: a summary discount of -3.50 on a gross of 100.00 gives 3.50 percent.
            decimal percentualTaxa = Math.Abs(decimal.Round(resumo.ValorDescontoRo / resumo.ValorBrutoRo * 100, 2));
            decimal liquidoRound;
            decimal taxaRound;
            int numeroDaParcelaRv = comprovanteVenda.NumeroParcela.To<int>();
            switch (numeroDaParcelaRv)
            {
                case 0:
                    taxaRound = decimal.Round(comprovanteVenda.VendaBruta * percentualTaxa / 100, 2);
                    liquidoRound = decimal.Round(comprovanteVenda.VendaBruta - taxaRound, 2);
                    break;
                // With 3.50 percent and a first-installment value of 50.00, the fee is 1.75 and
                // the net is 48.25.
                case 1:
                    taxaRound = decimal.Round(comprovanteVenda.ValorParcela1 * percentualTaxa / 100, 2);
                    liquidoRound = decimal.Round(comprovanteVenda.ValorParcela1 - taxaRound, 2);
                    break;
                default:
                    taxaRound = decimal.Round(comprovanteVenda.ValorOutrasParcelas * percentualTaxa / 100, 2);
                    liquidoRound = decimal.Round(comprovanteVenda.ValorOutrasParcelas - taxaRound, 2);
                    break;
            }

            // A zero installment count is stored as one.
            int numeroDeParcelas = System.Convert.ToInt32(comprovanteVenda.Parcelas) == 0
                                        ? 1.To<int>()
                                        : System.Convert.ToInt32(comprovanteVenda.Parcelas);
            // ValorVenda always holds the full gross sale, even for an installment record, while
            // the fee and net apply to the installment only. ValorLiquidoParcela1 and
            // ValorLiquidoDemaisParcelas take the record's undiscounted installment amounts. Sales
            // are matched at settlement by transaction id.
            var newTransaction = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(loteDePagamento),
                TipoDeOperacao = ObterTipoDeOperacao(loteDePagamento, comprovanteVenda),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovanteVenda.NumeroDaFilial,
                Bandeira = bandeira?.Codigo,
                NumeroRvRo = resumo.NumeroRo.To<int>(),
                DataRvRo = resumo.DataProcessamento,
                BancoCredito = loteDePagamento.Banco.Substring(loteDePagamento.Banco.Length - 3, 3),
                AgenciaCredito = loteDePagamento.Agencia,
                ContaCredito = loteDePagamento.Conta.Substring(loteDePagamento.Conta.Length - 15, 15),
                DataDebitoCredito = loteDePagamento.DataPagamento,
                DataTransacaoCv = comprovanteVenda.DataVenda,
                NumeroCv = comprovanteVenda.NumeroNsu,
                NumeroDocNsu = comprovanteVenda.NumeroNsu,
                DataProcessamento = comprovanteVenda.DataPagamento,
                ValorVenda = comprovanteVenda.VendaBruta,
                ValorTaxaDeDesconto = taxaRound,
                ValorLiquido = liquidoRound,
                PercentualTaxaDeDesconto = percentualTaxa,
                DataVencimento = comprovanteVenda.DataPagamento,
                StatusTransacao = loteDePagamento.StatusPagamento,
                NumeroAutorizacao = comprovanteVenda.NrAutorizacao,
                NumeroDoCartao = comprovanteVenda.NumeroCartao,
                Produto = produto?.Codigo,
                TipoDeCaptura = resumo.TipoMeioCaptura,
                TipoDeTransacao = 1.To<int>().ToString("00"),
                NumeroDaParacelaRv = numeroDaParcelaRv.ToString("00"),
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = comprovanteVenda.NumeroBilhete,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = resumo.SequencialRo,
                TransacaoId = comprovanteVenda.IdTransacaoNsu,
                ValorLiquidoParcela1 = comprovanteVenda.ValorParcela1,
                ValorLiquidoDemaisParcelas = comprovanteVenda.ValorOutrasParcelas,
                NumeroPedido = string.Empty,
                Tid = comprovanteVenda.NumeroXid,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };

            // Runs after the initializer because it reads the installment number, amounts and
            // dates just set on the transaction.
            FormatarParcelasDaTransacao(newTransaction);
            return newTransaction;
        }

        /// <summary>
        /// Builds a one-item installment list from the transaction's installment number. Number 0
        /// becomes "01" valued at the gross sale, 1 uses the first-installment amount, and higher
        /// numbers use the other-installments amount, the same choice ObterTransacao makes.
        /// Example: "03" gives installment "03" valued at ValorLiquidoDemaisParcelas.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            int numeroDaParcelaRv = transacao.NumeroDaParacelaRv.To<int>();
            decimal valorParcela;
            switch (numeroDaParcelaRv)
            {
                case 0:
                    valorParcela = transacao.ValorVenda;
                    break;
                case 1:
                    valorParcela = transacao.ValorLiquidoParcela1;
                    break;
                default:
                    valorParcela = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = numeroDaParcelaRv == 0 ? 1.To<int>().ToString("00") : numeroDaParcelaRv.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorParcela
                }
            };
            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// A batch whose trimmed status is not "F" is a payment. For sale batches, the maintenance
        /// code decides the result. A blank code gives a sale when the installment number is zero
        /// and an installment sale otherwise. "C" or "D" gives a reversal, "R" gives a
        /// rescheduling, and any other code falls back to SemReconhecimentoDeOperacao.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Amex1HeaderDoLoteV3 loteDePagamento, Amex4ComprovanteVendaV3 comprovanteVenda)
        {
            var operacaoSemReconhecimento = TipoDeOperacao.SemReconhecimentoDeOperacao;

            if (!loteDePagamento.StatusPagamento.Trim().Equals(TipoDeTransacaoAmex.TransacaoDeVenda))
                return TipoDeOperacao.Pagamento;

            switch (comprovanteVenda.ManutencaoParcelado)
            {
                case TipoManutencaoParceladoAmex.Normal:
                    return System.Convert.ToInt32(comprovanteVenda.NumeroParcela) == 0 ? TipoDeOperacao.Vendas : TipoDeOperacao.Parcelado;
                case TipoManutencaoParceladoAmex.Cancelamento:
                case TipoManutencaoParceladoAmex.Desagendamento:
                    return TipoDeOperacao.Estorno;
                case TipoManutencaoParceladoAmex.Reagendamento:
                    return TipoDeOperacao.Reagendamento;
            }
            return operacaoSemReconhecimento;
        }

        /// <summary>
        /// Uses the same "F" test as ObterTipoDeOperacao, so sale batches reconcile as sales and
        /// every other status as payments.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(Amex1HeaderDoLoteV3 loteDePagamento)
        {
            return loteDePagamento.StatusPagamento.Trim().Equals(TipoDeTransacaoAmex.TransacaoDeVenda) ? TipoDeConciliacao.Venda : TipoDeConciliacao.Pagamento;
        }

        /// <summary>
        /// Copies the layout code, operator, file name and reconciliation type from the layout. The
        /// file date is copied only when a file header record was parsed; without one,
        /// DataEHoraDoArquivo is not assigned here.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var itemDoTipoHeaderDoArquivo = (Amex0HeaderDoArquivoV3)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Amex0HeaderDoArquivoV3));
            if (itemDoTipoHeaderDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = itemDoTipoHeaderDoArquivo.DataArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Normal;
        }

        #endregion
    }
}
