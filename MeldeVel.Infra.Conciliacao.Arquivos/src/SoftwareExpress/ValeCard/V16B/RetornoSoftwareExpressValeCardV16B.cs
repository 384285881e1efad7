/*
 * Reads a fixed-width card-conciliation return file for the ValeCard operator, layout version
 * 1.6b, and turns it into a conciliation object with one transaction per sale, adjustment or
 * cancellation record. A FileHelpers MultiRecordEngine parses each line into the record class that
 * CustomRecordSelector picks from the line's prefix, plus its length or an embedded name where
 * checked. ConvertaListaDeRegistrosEmTransacaoCartao then clears the transaction list and reads
 * the A0 header first. It must come first because every transaction builder reads the header's
 * DataArquivo through _headerDoArquivo. It then appends CV sales, AJ adjustments and CC
 * cancellations, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    /// <summary>
    /// Reader for ValeCard V16B return files; the base class drives parsing through the engine
    /// factory and conversion overrides below.
    /// </summary>
    public class RetornoSoftwareExpressValeCardV16B : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Header of the file being converted, set by ObtemHeaderDaConciliacao and read by every
        /// transaction builder for its processing and RV/RO dates; it stays null when the file has
        /// no A0 record.
        /// </summary>
        private SoftwareExpressValeCardA0HeaderV16B _headerDoArquivo;

        /// <summary>
        /// Looked for with Contains inside the trimmed 30-character administrator-name field, so
        /// any name holding this text anywhere passes the A0 check.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "VALECARD";
        /// <summary>
        /// Operator code written on every transaction; the conciliation header instead takes its
        /// operator from the layout object.
        /// </summary>
        private const string CodigoOperadoraValeCard = "001";
 
        /// <summary>
        /// The layout set here supplies the code, description, operator and conciliation type used
        /// in the header and in the selector's error message.
        /// </summary>
        public RetornoSoftwareExpressValeCardV16B()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressValeCardV16B();
        }
 
        /// <summary>
        /// The engine only knows these seven record classes, so CustomRecordSelector must return
        /// one of them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                typeof(SoftwareExpressValeCardA0HeaderV16B), typeof(SoftwareExpressValeCardL0HeaderLoteV16B), typeof(SoftwareExpressValeCardCvComprovanteVendaV16B), typeof(SoftwareExpressValeCardAjAjustesV16B),typeof(SoftwareExpressValeCardCcCancelamentoV16B), typeof(SoftwareExpressValeCardL9TrailerLoteV16B), typeof(SoftwareExpressValeCardA9TrailerV16B));
        }
 
        /// <summary>
        /// Called by the engine once per line; it tries headers, then details, then trailers, and
        /// any line that matches none aborts the whole parse with an exception naming the layout.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type header))
                return header;
 
            if (ValidaDetalhes(recordString, out Type detalhe))
                return detalhe;
 
            if (ValidaTrailer(recordString, out Type trailer))
                return trailer;
 
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }
 
        /// <summary>
        /// Recognises the file header (A0) and the batch header (L0); type is null when false is
        /// returned.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(SoftwareExpressValeCardA0HeaderV16B);
                return true;
            }
 
            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(SoftwareExpressValeCardL0HeaderLoteV16B);
                return true;
            }
 
            type = null;
            return false;
        }
 
        /// <summary>
        /// Detail records are recognised by their two-letter prefix alone, with no length check, so
        /// a CV, AJ or CC line of any length is accepted here and the engine's exact-length rule
        /// decides the rest.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressValeCardCvComprovanteVendaV16B);
                return true;
            }
 
            if (SeForAjAjustes(recordString))
            {
                type1 = typeof(SoftwareExpressValeCardAjAjustesV16B);
                return true;
            }
            
            if (SeForCcComprovanteVenda(recordString))
            {
                type1 = typeof(SoftwareExpressValeCardCcCancelamentoV16B);
                return true;
            }

            type1 = null;
            return false;
        }
 
        /// <summary>
        /// Batch and file trailers need both the prefix and an exact line length, so a line
        /// starting with L9 or A9 but of another length falls through to the exception.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(SoftwareExpressValeCardL9TrailerLoteV16B);
                return true;
            }
 
            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(SoftwareExpressValeCardA9TrailerV16B);
                return true;
            }
 
            typef = null;
            return false;
        }
 
        /// <summary>
        /// The prefix covers the 2-character record type plus the 6-character version field. The
        /// name is taken from offset 28 (2+6+8+6+6, after type, version, date, time and movement
        /// id) for 30 characters. A line with the prefix but shorter than 58 characters makes
        /// Substring throw.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Trim().Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo);
        }
 
        /// <summary>
        /// A batch header is exactly 18 characters long.
        /// </summary>
        private static bool SeForL0HeaderDoLote(string recordString)
        {
            return recordString.StartsWith("L0") && recordString.Length == 18;
        }
 
        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }
 
        private bool SeForAjAjustes(string recordString)
        {
            return recordString.StartsWith("AJ");
        }
        
        private bool SeForCcComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CC");
        }
 
        /// <summary>
        /// A batch trailer is exactly 28 characters long.
        /// </summary>
        private static bool SeForL9TrailerDoLote(string recordString)
        {
            return recordString.StartsWith("L9") && recordString.Length == 28;
        }
 
        /// <summary>
        /// 14 characters is 2+6+6, the full width of SoftwareExpressValeCardA9TrailerV16B.
        /// </summary>
        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("A9") && recordString.Length == 14;
        }
 

        /// <summary>
        /// Reuses the inherited ConciliacaoDeCartao object, so the list is cleared before it is
        /// refilled. The header must be read before the builders run because they read
        /// _headerDoArquivo.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            // Cancellations go in after sales and adjustments, so the result list is grouped by
            // record kind rather than kept in file order.
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }
 
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
        }
 
        /// <summary>
        /// Filtering compares exact runtime types, so only records parsed as this exact class are
        /// converted, each into one transaction.
        /// </summary>
        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SoftwareExpressValeCardCvComprovanteVendaV16B))
                .Cast<SoftwareExpressValeCardCvComprovanteVendaV16B>().ToList();

            foreach (var comprovante in comprovantes)
            {
                var transacaoCartao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SoftwareExpressValeCardAjAjustesV16B))
                .Cast<SoftwareExpressValeCardAjAjustesV16B>().ToList();

            foreach (var comprovante in comprovantes)
            {
                var transacaoCartao = ObterTransacaoAjuste(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SoftwareExpressValeCardCcCancelamentoV16B))
                .Cast<SoftwareExpressValeCardCcCancelamentoV16B>().ToList();

            foreach (var comprovante in comprovantes)
            {
                var transacaoCartao = ObterTransacaoCancelamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// A cancellation carries no amounts or bank data; every value is zero or empty. Both due
        /// and debit/credit dates come from DataCancelamento, and the record is matched at
        /// settlement by its NSU.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(SoftwareExpressValeCardCcCancelamentoV16B comprovante)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Ambos,
                TipoDeOperacao = TipoDeOperacao.CancelamentoDebAutomatico,
                Operadora = CodigoOperadoraValeCard,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "VC",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = this._headerDoArquivo.DataArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = this._headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = 0,
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDeParcelas = decimal.Zero.To<int>(),
                ValorLiquido = 0,
                StatusTransacao = "0",
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                ValorAjuste = 0,
                Produto = string.Empty,
                TipoDeTransacao = string.Empty,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.DocNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// Signs from the file are kept on the net and discount values, but the gross and
        /// adjustment values are made absolute.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressValeCardAjAjustesV16B comprovante)
        {
            // Discount percent is |round(discount / gross * 100, 2)|; for example, -2.50 over
            // -100.00 gives 2.50. A zero gross value makes the decimal division throw.
            var percentualDeTaxaDesconto = Math.Abs(decimal.Round(comprovante.ValorDescontoAjuste / comprovante.ValorBrutoAjuste * 100, 2));
            var valorTaxaDesconto = comprovante.ValorDescontoAjuste;
            var valorLiquido = comprovante.ValorLiquidoAjuste;
            var tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);
            // A positive NSU makes the adjustment match at settlement by NSU; zero or less falls
            // back to the origin document number.
            var identificador = comprovante.NumeroNsu.To<int>() > decimal.Zero
                ? TipoAgrupadorNaBaixaEnum.DocNsu
                : TipoAgrupadorNaBaixaEnum.NumeroDocOrigem;

            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObteerTipoDeConciliacaoDoAjuste(comprovante),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = CodigoOperadoraValeCard,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "VC",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = this._headerDoArquivo.DataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = this._headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacaoOriginal.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Abs(comprovante.ValorBrutoAjuste),
                ValorTaxaDeDesconto = valorTaxaDesconto,
                PercentualTaxaDeDesconto = percentualDeTaxaDesconto,
                NumeroDeParcelas = decimal.Zero.To<int>(),
                ValorLiquido = valorLiquido,
                StatusTransacao = comprovante.TipoLancamento,
                MotivoAjuste = comprovante.CodigoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorLiquidoAjuste),
                Produto = string.Empty,
                TipoDeTransacao = comprovante.TipoLancamento,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = identificador,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// Adjustment type "1" becomes Ajuste; any other value, empty included, becomes Estorno.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressValeCardAjAjustesV16B comprovante)
        {
            return comprovante.TipoAjuste == "1" ? TipoDeOperacao.Ajuste : TipoDeOperacao.Estorno;
        }

        /// <summary>
        /// Entry type "0" means credit; any other value is treated as debit.
        /// </summary>
        private static TipoDeConciliacao ObteerTipoDeConciliacaoDoAjuste(SoftwareExpressValeCardAjAjustesV16B comprovante)
        {
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.Credito : TipoDeConciliacao.Debito;
        }

        /// <summary>
        /// Builds a sale transaction. An installment count of zero is read as a single installment,
        /// and single-installment sales use whole-sale values instead of per-installment ones.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(SoftwareExpressValeCardCvComprovanteVendaV16B comprovante)
        {
            // With zero installments the parcel number is forced to 1; otherwise the record's own
            // parcel number is used.
            var numeroDaParcela = comprovante.NrParcelas.To<int>() == 0 ? decimal.One.To<int>() : comprovante.NumeroDaParcela.To<int>();
            // For example, NrParcelas "03" with ValorLiquidoParcela 32.00 gives 32.00, while "01"
            // or "00" takes VendaLiquida.
            var valorLiquido = Convert.ToInt32(comprovante.NrParcelas) <= 1 ? comprovante.VendaLiquida : comprovante.ValorLiquidoParcela;
            var numeroDeParcelas = Convert.ToInt32(comprovante.NrParcelas) == 0 ? decimal.One.To<int>() : Convert.ToInt32(comprovante.NrParcelas);
            // For one installment this is |ValorDesconto / VendaBruta * 100| rounded to 2 places.
            // For more installments it uses the per-installment discount and gross values without
            // Abs, so the sign stays. A zero divisor throws.
            var percentualDeTaxaDesconto = numeroDeParcelas == decimal.One ? Math.Abs(decimal.Round(comprovante.ValorDesconto / comprovante.VendaBruta * 100, 2)) : decimal.Round(comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela * 100, 2);
            var valorTaxaDesconto = numeroDeParcelas == decimal.One ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela;
            var dataProcessamento = _headerDoArquivo.DataArquivo;
            var dataRvRo = _headerDoArquivo.DataArquivo;

            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = CodigoOperadoraValeCard,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "VC",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataRvRo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualDeTaxaDesconto,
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
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1 ? valorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoId
            };

            // Automatic-debit returns are dated on the file date instead of the entry date.
            if (transacaoDeCartao.TipoDeOperacao == TipoDeOperacao.RetornoDebAutomatico)
            {
                transacaoDeCartao.DataDebitoCredito = transacaoDeCartao.DataProcessamento;
            }

            FormatarParcelasDaTransacao(transacaoDeCartao);
            return transacaoDeCartao;
        }

        /// <summary>
        /// Rebuilds Parcelas as a one-item list for the record's own installment, taking the net
        /// value from the first-installment or other-installments field that ObterTransacao filled.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcela = transacao.NumeroDaParacelaRv.To<int>();
            var valorLiquido = numeroDaParcela == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas;
            transacao.Parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    // Parcel number 0 is written as "01"; otherwise it is the number zero-padded
                    // to two digits, for example 2 becomes "02".
                    NumeroParcela = ((numeroDaParcela == decimal.Zero) ? decimal.One : numeroDaParcela )
                        .ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquido
                }
            };
        }

        /// <summary>
        /// Chooses the operation from the entry type and product; only product "C" counts as card,
        /// and any other product goes down the non-card branches.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(SoftwareExpressValeCardCvComprovanteVendaV16B comprovante)
        {
            if (comprovante.TipoLancamento.Equals("0"))
            {
                // For entry type "0", card product with installments is VendaADebito, card product
                // without installments is CreditoAVista, and any other product is Doacao.
                return  comprovante.Produto.Equals("C")
                    ? (comprovante.NrParcelas.To<int>() > decimal.Zero)
                    ? TipoDeOperacao.VendaADebito
                    : TipoDeOperacao.CreditoAVista
                : TipoDeOperacao.Doacao;

            }

            // For entry type "1", card product is Venda and any other product is
            // RetornoDebAutomatico, which later swaps its debit/credit date for the file date.
            if (comprovante.TipoLancamento.Equals("1"))
            {
                return comprovante.Produto.Equals("C")
                    ? TipoDeOperacao.Venda
                    : TipoDeOperacao.RetornoDebAutomatico;
            }

            // Entry type "2" is CashBack; any other entry type falls back to Venda.
            return comprovante.TipoLancamento.Equals("2") ? TipoDeOperacao.CashBack : TipoDeOperacao.Venda;
        }

        /// <summary>
        /// Same rule as for adjustments: "0" is credit and everything else is debit.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(SoftwareExpressValeCardCvComprovanteVendaV16B comprovante)
        {
            return comprovante.TipoLancamento == "0"
                ? TipoDeConciliacao.Credito
                : TipoDeConciliacao.Debito;
        }

        /// <summary>
        /// Fills the conciliation header from the layout and the reader's file name. The processing
        /// type is always Diario, whatever the file holds.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first A0 record is used; a file with several keeps the first, and a file
            // with none leaves the field null and the header date unset.
            _headerDoArquivo = (SoftwareExpressValeCardA0HeaderV16B)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SoftwareExpressValeCardA0HeaderV16B));

            if (_headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Diario;
        }
    }

    /// <summary>
    /// ExactLength makes the engine require each A0 line to be exactly 74 characters, the sum of
    /// the field widths below.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressValeCardA0HeaderV16B
    {
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro; //<<--- A0

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Parsed from eight digits as yyyyMMdd; this date becomes the processing and RV/RO date of
        /// every transaction.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataArquivo;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdministradora; // <<---- "VALECARD"

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAdministradora;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCliente;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    /// <summary>
    /// File trailer: record type plus two 6-digit counters; its width matches the 14-character
    /// length that SeForA9TrailerDoArquivo requires.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressValeCardA9TrailerV16B
    {
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro; // <---- de valor "A9"

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
