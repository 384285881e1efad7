/*
 * Reads a Cred System 1.6b extract with FileHelpers and turns its records into a card
 * reconciliation. The engine classifies each line through CustomRecordSelector, which tries
 * header, detail and trailer checks in turn and throws on a line that none accepts.
 * ConvertaListaDeRegistrosEmTransacaoCartao first clears the shared transaction list and stores
 * the A0 header in _headerDoArquivo. It then appends one TransacaoDeCartao per CV sale, then per
 * AJ adjustment, then per CC cancellation. The header must be read first, because the builders
 * take their processing and batch dates from it; L0, L9 and A9 records are recognized but produce
 * no transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using static System.Convert;
using static System.Math;
using static MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoAgrupadorNaBaixaEnum;
using static MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao;
using static MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeOperacao;
using static MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeProcessamentoEnum;
using static System.String;
using static System.Decimal;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    public class RetornoSoftwareExpressCredSystemV16B : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// An A0 line is accepted only when this text appears in the trimmed 30 characters starting
        /// at index 28.
        /// </summary>
        const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "CRED-SYSTEM";
        /// <summary>
        /// Stamped as Operadora on every transaction built here, whereas the reconciliation itself
        /// gets the layout's OperadoraCodigo.
        /// </summary>
        const string CodigoOperadoraCredSystem = "003";
        /// <summary>
        /// Reassigned on every conversion and null when the file has no A0 record. The three
        /// builders read DataArquivo from it, so a file with CV, AJ or CC records needs an A0
        /// header.
        /// </summary>
        SoftwareExpressCredSystemA0HeaderV16B _headerDoArquivo;
        public RetornoSoftwareExpressCredSystemV16B()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressCredSystemV16B();
        }
        /// <summary>
        /// Each of the seven types the selector can return is registered here, so every recognized
        /// line can be materialized by the engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
                => new MultiRecordEngine(CustomRecordSelector,
                    typeof(SoftwareExpressCredSystemA0HeaderV16B),
                    typeof(SoftwareExpressCredSystemL0HeaderLoteV16B),
                    typeof(SoftwareExpressCredSystemCvComprovanteVendaV16B),
                    typeof(SoftwareExpressCredSystemAjAjustesV16B),
                    typeof(SoftwareExpressCredSystemCcCancelamentoV16B),
                    typeof(SoftwareExpressCredSystemL9TrailerLoteV16B),
                    typeof(SoftwareExpressCredSystemA9TrailerV16B)
                );
        /// <summary>
        /// The prefixes A0, L0, CV, AJ, CC, L9 and A9 are distinct, so the order of checks does not
        /// change the result. A line failing every check aborts the whole read; for example, an L0
        /// line of 20 characters fails the exact length test of 18.
        /// </summary>
        System.Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            if (ValidaTrailer(recordString, out var typef)) return typef;

            // Names the layout, e.g. "[CS1.6b - Extrato Eletrônico Venda e Pagamento 1.6b - Cred
            // System]".
            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout +
                                " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(SoftwareExpressCredSystemA0HeaderV16B);
                return true;
            }

            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(SoftwareExpressCredSystemL0HeaderLoteV16B);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail records are recognized by their two-character prefix alone, with no length check.
        /// </summary>
        bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressCredSystemCvComprovanteVendaV16B);
                return true;
            }

            if (SeForAjAjustes(recordString))
            {
                type1 = typeof(SoftwareExpressCredSystemAjAjustesV16B);
                return true;
            }

            if (SeForCcComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressCredSystemCcCancelamentoV16B);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Unlike the details, trailers must also match an exact line length.
        /// </summary>
        bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(SoftwareExpressCredSystemL9TrailerLoteV16B);
                return true;
            }

            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(SoftwareExpressCredSystemA9TrailerV16B);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so only lines with the A0 prefix reach Substring. Such a
        /// line shorter than 58 characters makes Substring throw ArgumentOutOfRangeException
        /// instead of returning false.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString)
             => recordString.StartsWith("A0001.6b")
                && recordString.Substring(28, 30).Trim().Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo);
        private static bool SeForL0HeaderDoLote(string recordString)
            => recordString.StartsWith("L0") && recordString.Length == 18;
        private bool SeForCvComprovanteVenda(string recordString)
            => recordString.StartsWith("CV");
        private bool SeForAjAjustes(string recordString)
            => recordString.StartsWith("AJ");

        private bool SeForCcComprovanteVenda(string recordString)
            => recordString.StartsWith("CC");
        /// <summary>
        /// L9 lines must be exactly 28 characters long, and A9 lines (below) exactly 14.
        /// </summary>
        private static bool SeForL9TrailerDoLote(string recordString)
            => recordString.StartsWith("L9") && recordString.Length == 28;
        private static bool SeForA9TrailerDoArquivo(string recordString)
            => recordString.StartsWith("A9") && recordString.Length == 14;

        /// <summary>
        /// The output lists sales, then adjustments, then cancellations, whatever their order in
        /// the file; within each kind, file order is kept.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Emptied before appending, so the result holds only this file's records.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// The match is on the exact runtime type, so only records the selector typed as CV are
        /// taken.
        /// </summary>
        void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesCv = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SoftwareExpressCredSystemCvComprovanteVendaV16B))
                .Cast<SoftwareExpressCredSystemCvComprovanteVendaV16B>()
                .ToList();

            foreach (var comprovante in transacoesCv)
            {
                var transacaoCartao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesAjustes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SoftwareExpressCredSystemAjAjustesV16B))
                .Cast<SoftwareExpressCredSystemAjAjustesV16B>()
                .ToList();

            foreach (var comprovante in transacoesAjustes)
            {
                var transacaoCartao = ObterTransacaoAjuste(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesComCancelamento = listaDeRegistrosDoArquivoDeRetorno
               .Where(x => x.GetType() == typeof(SoftwareExpressCredSystemCcCancelamentoV16B))
               .Cast<SoftwareExpressCredSystemCcCancelamentoV16B>()
               .ToList();

            foreach (var comprovante in transacoesComCancelamento)
            {
                var transacaoCartao = ObterTransacaoCancelamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// A cancellation carries no amounts or bank data: every value field is zero, bank fields
        /// are empty and the status is "0". The NSU serves as the RV/RO number, CV number and
        /// document number, and marks how the item is matched on settlement. Both due and
        /// debit/credit dates come from DataCancelamento. NumeroFilial is trimmed but
        /// NumeroDoPvAjustado keeps the raw PV.
        /// </summary>
        TransacaoDeCartao ObterTransacaoCancelamento(SoftwareExpressCredSystemCcCancelamentoV16B comprovante)
        {
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.Cancelamento,

                Operadora = CodigoOperadoraCredSystem,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "CS",

                NumeroRvRo = ConvertExtentions.To<int>(comprovante.NumeroNsu),
                DataRvRo = _headerDoArquivo.DataArquivo,

                BancoCredito = Empty,
                AgenciaCredito = Empty,
                ContaCredito = Empty,

                DataVencimento = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataArquivo,

                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),

                ValorVenda = 0,
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDeParcelas = ConvertExtentions.To<int>(decimal.Zero),
                ValorLiquido = 0,

                StatusTransacao = "0",
                MotivoAjuste = Empty,
                TipoDeAjuste = Empty,
                ValorAjuste = 0,
                Produto = Empty,

                TipoDeTransacao = Empty,
                ResumoId = Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = NsuDaAutorizacao,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return transacao;
        }

        TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressCredSystemAjAjustesV16B comprovante)
        {
            // Rate is discount over gross times 100, rounded to 2 places and made positive. For
            // example, -2.50 over -100.00 gives 2.50; a gross amount of zero throws
            // DivideByZeroException.
            var taxaDesconto = Abs(decimal.Round(comprovante.ValorDescontoAjuste / comprovante.ValorBrutoAjuste * 100, 2));
            var valorTaxaDesconto = comprovante.ValorDescontoAjuste;
            var valorLiquido = comprovante.ValorLiquidoAjuste;

            var tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);

            // An NSU above zero marks the item to be matched by authorization NSU; otherwise the
            // enum's default value is used.
            var identicadorNaBaixa = (comprovante.NumeroNsu.To<int>() > 0) ? NsuDaAutorizacao : default(TipoAgrupadorNaBaixaEnum);

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObteerTipoDeConciliacaoDoAjuste(comprovante),
                TipoDeOperacao = tipoDeOperacao,

                Operadora = CodigoOperadoraCredSystem,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "CS",

                NumeroRvRo = ConvertExtentions.To<int>(comprovante.NumeroNsu),
                DataRvRo = _headerDoArquivo.DataArquivo,

                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,

                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataArquivo,

                DataTransacaoCv = comprovante.DataTransacaoOriginal.ConverteStringParaData("yyyyMMdd"),

                ValorVenda = Abs(comprovante.ValorBrutoAjuste),
                ValorTaxaDeDesconto = valorTaxaDesconto,
                PercentualTaxaDeDesconto = taxaDesconto,
                NumeroDeParcelas = ConvertExtentions.To<int>(decimal.Zero),
                ValorLiquido = valorLiquido,

                StatusTransacao = comprovante.TipoLancamento,
                MotivoAjuste = comprovante.CodigoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste,
                ValorAjuste = Abs(comprovante.ValorLiquidoAjuste),
                Produto = Empty,

                TipoDeTransacao = comprovante.TipoLancamento,
                ResumoId = Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = identicadorNaBaixa,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return transacao;
        }

        /// <summary>
        /// Only the exact string "1" means an administrative fee; any other value, padded ones
        /// included, is a plain adjustment.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressCredSystemAjAjustesV16B comprovante)
        {
            return (comprovante.TipoAjuste == "1" ? TipoDeOperacao.TaxaAdministrativa : TipoDeOperacao.Ajuste);
        }

        /// <summary>
        /// Same rule as ObterTipoDeConciliacao for sales: launch type "0" is a return, anything
        /// else a summary cancellation.
        /// </summary>
        static TipoDeConciliacao ObteerTipoDeConciliacaoDoAjuste(SoftwareExpressCredSystemAjAjustesV16B comprovante)
        {
            return (comprovante.TipoLancamento == "0" ? TipoDeConciliacao.TipoDeRetorno : TipoDeConciliacao.CancelamentoDeResumo);
        }

        TransacaoDeCartao ObterTransacao(SoftwareExpressCredSystemCvComprovanteVendaV16B comprovante)
        {
            // NrParcelas 0 means a single payment, so parcel and count both become 1 and the net
            // value is VendaLiquida. With NrParcelas "03" and NumeroDaParcela "02", the parcel is
            // 2, the count 3, and the net, discount and rate come from the parcel fields. With
            // NrParcelas "01" the count is 1, but the parcel number is still read from the record.
            var numeroDaParcela = ((ConvertExtentions.To<int>(comprovante.NrParcelas) == 0)
                        ? ConvertExtentions.To<int>(1) : ConvertExtentions.To<int>(comprovante.NumeroDaParcela));
            var valorLiquido = (ToInt32(comprovante.NrParcelas) <= 1
                        ? comprovante.VendaLiquida : comprovante.ValorLiquidoParcela);
            var numeroDeParcelas = (ToInt32(comprovante.NrParcelas) == 0 ? ConvertExtentions.To<int>(1) : ToInt32(comprovante.NrParcelas));
            // The single-payment branch uses the sale totals and takes the absolute value, e.g.
            // 3.00 over 100.00 gives 3.00. The parcel branch divides the parcel discount by the
            // parcel gross. A zero divisor throws DivideByZeroException.
            var percentualTaxaDesconto = (numeroDeParcelas == 1 ? Abs(decimal.Round(comprovante.ValorDesconto / comprovante.VendaBruta * 100, 2)) :
                decimal.Round(comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela * 100, 2));
            var valorDaTaxaDeDesconto = (numeroDeParcelas == 1 ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela);
            // The file date from the header is used both as the processing date and as the RV/RO
            // date. The sale's own date goes only into DataTransacaoCv.
            var dataProcessamento = _headerDoArquivo.DataArquivo;
            var dataTransacao = _headerDoArquivo.DataArquivo;

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = CodigoOperadoraCredSystem,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "CS",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataTransacao,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorDaTaxaDeDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualTaxaDesconto,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = Empty,
                NumeroDoBilhete1 = Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1 ? valorLiquido : decimal.Zero,
                NumeroPedido = Empty,
                Tid = Empty,
                IdentificadoNaBaixaPor = NumeroDoConvenio
            };

            // For debit purchases the settlement date is replaced by the file date instead of
            // DataLancamento.
            if (transacao.TipoDeOperacao == TipoDeOperacao.DebitoCaq)
            {
                transacao.DataDebitoCredito = transacao.DataProcessamento;
            }


            // Must run after the initializer, because it reads the parcel number and the two
            // parcel net values set above.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// Builds exactly one parcel from fields already on the transaction. For parcel 1 or
        /// higher, its value equals ValorLiquido. For parcel 0 (NrParcelas nonzero but
        /// NumeroDaParcela "00"), both parcel net fields were set to zero, so the parcel is
        /// numbered "01" with value 0.
        /// </summary>
        static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcela = ConvertExtentions.To<int>(transacao.NumeroDaParacelaRv);

            var valorLiquidoParcela = (numeroDaParcela == 1)
                ? transacao.ValorLiquidoParcela1
                : transacao.ValorLiquidoDemaisParcelas;

            var listaDeParcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = (numeroDaParcela == 0) ? (1).ToString("00") : numeroDaParcela.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquidoParcela
                }
            };

            transacao.Parcelas = listaDeParcelas;
        }

        /// <summary>
        /// Launch type "0" is a payment: product "C" with NrParcelas above 0 (even "01") is
        /// installment credit, "C" with 0 is cash credit, and any other product is debit. Type "1"
        /// is a purchase, credit for "C" and debit otherwise. Type "2" is a credit cancellation,
        /// and any other value falls back to credit purchase.
        /// </summary>
        TipoDeOperacao ObterTipoDeOperacao(SoftwareExpressCredSystemCvComprovanteVendaV16B comprovante)
        {
            if (comprovante.TipoLancamento.Equals("0"))
            {
                return (comprovante.Produto.Equals("C") ? ((ConvertExtentions.To<int>(comprovante.NrParcelas) > 0) ? TipoDeOperacao.CreditoParceladoPgto : TipoDeOperacao.CreditoAVistaPgto) : TipoDeOperacao.DebitoPgto);
            }

            if (comprovante.TipoLancamento.Equals("1"))
            {
                return (comprovante.Produto.Equals("C") ? TipoDeOperacao.CreditoCAq : TipoDeOperacao.DebitoCaq);
            }

            return (comprovante.TipoLancamento.Equals("2") ? TipoDeOperacao.CancelamentoDecredito : TipoDeOperacao.CreditoCAq);
        }

        TipoDeConciliacao ObterTipoDeConciliacao(SoftwareExpressCredSystemCvComprovanteVendaV16B comprovante)
        {
            return (comprovante.TipoLancamento == "0" ? TipoDeConciliacao.TipoDeRetorno :
                TipoDeConciliacao.CancelamentoDeResumo);
        }

        /// <summary>
        /// The layout code, operator "011", file name and reconciliation type are taken from the
        /// layout and the reader. The processing type is always set, but the file date is set only
        /// when an A0 record exists.
        /// </summary>
        void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // If several A0 records exist, only the first is used; with none, the field becomes
            // null.
            _headerDoArquivo = (SoftwareExpressCredSystemA0HeaderV16B)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(SoftwareExpressCredSystemA0HeaderV16B));

            if (_headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = SoftwareExpress_SoftwareExpressCredSystem;
        }
    }
}
