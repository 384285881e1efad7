/*
 * Reads a fixed-width card reconciliation return file for layout version 002.0 and turns its
 * records into card transactions. FileHelpers' MultiRecordEngine passes each line to
 * CustomRecordSelector, which picks a record class mainly from the first two characters. Header
 * and trailer lines also need a version, operator name or blank columns to match. Any line it
 * cannot classify throws. ConvertaListaDeRegistrosEmTransacaoCartao then fills the shared
 * ConciliacaoDeCartao object: header data first, then one TransacaoDeCartao per kept sale/payment,
 * adjustment and cancellation record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// Supplies what the base reader class asks for through its overrides: the engine with its
    /// record types and line selector, and the conversion of parsed records into transactions.
    /// </summary>
    public class RetornoWynkPayV0020 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Compared with columns 28–57 of an A0 line after trimming, so an A0 header naming any
        /// other operator is not accepted by this layout.
        /// </summary>
        private const string NomeDaOperadoraDoHeaderDoArquivo = "WYNK PAY";
        /// <summary>
        /// L9 and A9 lines are accepted only when a fixed two-column slice equals exactly this
        /// value.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";

        /// <summary>
        /// The layout set here supplies the code and description shown in the selector's error
        /// message and copied into the reconciliation header.
        /// </summary>
        public RetornoWynkPayV0020()
        {
            LayoutDeConciliacaoDeCartao = new LayoutWynkPayV0020();
        }

        /// <summary>
        /// Every type the selector can return is registered here: file and batch headers, the four
        /// detail kinds and both trailers, eight record classes in all.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector,
                typeof(WynkPayA0HeaderArquivoV0020),
                typeof(WynkPayL0HeaderLoteV0020),
                typeof(WynkPayCvComprovanteVendaV0020),
                typeof(WynkPayAjAjusteV0020),
                typeof(WynkPayCcCancelamentoV0020),
                typeof(WynkPayRoResumoOPeracaoV0020),
                typeof(WynkPayL9TrailerLoteV0020),
                typeof(WynkPayA9TrailerArquivoV0020)
            );
        }

        /// <summary>
        /// Called by FileHelpers for each line. It tries headers, then details, then trailers, and
        /// the first match decides the type. A line matching none throws with the layout code and
        /// description. One unrecognised line, or an A0 header with another version or operator
        /// name, therefore stops the whole file from being read.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            if (ValidaTrailer(recordString, out var typef))
                return typef;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout +
                              " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        /// <summary>
        /// Returns true with the A0 or L0 header type, otherwise false with type set to null so the
        /// selector moves on to the detail checks.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(WynkPayA0HeaderArquivoV0020);
                return true;
            }

            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(WynkPayL0HeaderLoteV0020);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail types are chosen by the two-letter prefix CV, AJ, CC or RO alone; no other column
        /// is checked.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(WynkPayCvComprovanteVendaV0020);
                return true;
            }

            if (SeForAjAjuste(recordString))
            {
                type1 = typeof(WynkPayAjAjusteV0020);
                return true;
            }

            if (SeForCcCancelamento(recordString))
            {
                type1 = typeof(WynkPayCcCancelamentoV0020);
                return true;
            }

            if (SeForRoResumoDaOperacao(recordString))
            {
                type1 = typeof(WynkPayRoResumoOPeracaoV0020);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Trailers also need blanks at a fixed position. An L9 or A9 line that fails that check
        /// matches nothing, and the selector throws.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(WynkPayL9TrailerLoteV0020);
                return true;
            }

            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(WynkPayA9TrailerArquivoV0020);
                return true;
            }

            typef = null;
            return false;
        }

        #region Valida o tipo de record

        /// <summary>
        /// StartsWith runs first and &amp;&amp; short-circuits, so only A0 lines reach Substring.
        /// An A0 line shorter than 58 characters throws ArgumentOutOfRangeException instead of
        /// returning false. Substring(2, 5) takes five of the six version characters, e.g. "002.0 "
        /// gives "002.0"; Substring(28, 30) is exactly the NomeOperadora field.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString) => 
            recordString.StartsWith("A0") && 
            recordString.Substring(2, 5).Trim().Equals("002.0") &&
            recordString.Substring(28, 30).Trim().Equals(NomeDaOperadoraDoHeaderDoArquivo);

        private static bool SeForL0HeaderDoLote(string recordString) => recordString.StartsWith("L0");
        private bool SeForCvComprovanteVenda(string recordString) => recordString.StartsWith("CV");
        private bool SeForAjAjuste(string recordString) => recordString.StartsWith("AJ");
        private bool SeForCcCancelamento(string recordString) => recordString.StartsWith("CC");
        private bool SeForRoResumoDaOperacao(string recordString) => recordString.StartsWith("RO");
        /// <summary>
        /// An L9 line must have two spaces at zero-based columns 32–33; an L9 line shorter than 34
        /// characters throws from Substring.
        /// </summary>
        private static bool SeForL9TrailerDoLote(string recordString) => recordString.StartsWith("L9") && recordString.Substring(32, 2).Equals(DoisEspacosEmBranco);
        /// <summary>
        /// An A9 line must have spaces at columns 18–19. These are the first two characters of the
        /// trailer's Brancos field, after TipoDeRegistro (2), TotalRegistro (8) and
        /// NumeroSequencialRegistro (8).
        /// </summary>
        private static bool SeForA9TrailerDoArquivo(string recordString) => recordString.StartsWith("A9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);

        #endregion

        /// <summary>
        /// The shared transaction list is cleared first so transactions from a previously converted
        /// file are not carried over. The header step must run before the transaction steps,
        /// because they copy ConciliacaoDeCartao.Operadora, which the header step sets.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Transactions are appended in this order: all sales and payments, then adjustments, then
        /// cancellations, each group in file order.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendasEPagamentos(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Each CC record becomes one transaction. Only the first A0 record in the list supplies
        /// the dates, even if the file has several.
        /// </summary>
        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var cancelamentos = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(WynkPayCcCancelamentoV0020))
                .Cast<WynkPayCcCancelamentoV0020>().ToList();

            var headerArquivo =
                (WynkPayA0HeaderArquivoV0020) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                    x.GetType() == typeof(WynkPayA0HeaderArquivoV0020));

            foreach (var comprovante in cancelamentos)
            {
                TransacaoDeCartao transacao = ObterTransacaoCancelamento(comprovante, headerArquivo);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Maps a cancellation to a Desagendamento with Dados reconciliation. Bank fields stay
        /// empty, and the discount percent and anticipation fee are zero. ValorDesagendamento fills
        /// the net, adjustment and cancellation amounts alike. Summary and processing dates come
        /// from the file header, while due and debit/credit dates come from DataCancelamento.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(WynkPayCcCancelamentoV0020 comprovante, WynkPayA0HeaderArquivoV0020 headerArquivo)
        {
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Dados,
                TipoDeOperacao = TipoDeOperacao.Desagendamento,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento,
                DataDebitoCredito = comprovante.DataCancelamento,
                DataProcessamento = headerArquivo.DataDoArquivo,
                DataTransacaoCv = comprovante.DataTransacao,
                ValorVenda = comprovante.ValorBrutoVenda,
                ValorTaxaDeDesconto = comprovante.ValorDesconto,
                PercentualTaxaDeDesconto = decimal.Zero,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                ValorLiquido = comprovante.ValorDesagendamento,
                StatusTransacao = 0.ToString(),
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                ValorAjuste = comprovante.ValorDesagendamento,
                ValorCancelamento = comprovante.ValorDesagendamento,
                Produto = string.Empty,
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.CaptureDtPagtoEBandeira,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = decimal.Zero
            };
            return transacao;
        }

        /// <summary>
        /// An adjustment is dropped only when gross and net are both zero; one with zero gross but
        /// a non-zero net is kept.
        /// </summary>
        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var ajustes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(WynkPayAjAjusteV0020))
                .Cast<WynkPayAjAjusteV0020>().ToList();

            foreach (var comprovante in ajustes)
            {
                if (comprovante.ValorBruto == decimal.Zero && comprovante.ValorLiquido == decimal.Zero)
                    continue;

                TransacaoDeCartao transacao = ObterTransacaoAjustes(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(WynkPayAjAjusteV0020 comprovante)
        {
            // The percent is the absolute discount share of gross, rounded to two places: gross
            // 200.00 and discount -5.00 give -2.5, reported as 2.5. Zero gross gives zero instead
            // of dividing by zero.
            var percentualDeDesconto = comprovante.ValorBruto == decimal.Zero ? decimal.Zero : Math.Abs(decimal.Round(comprovante.ValorDesconto / comprovante.ValorBruto * 100, 2));
            // Adjustment types 1 and 7 map to Credito; every other TipoAjuste value, including 0,
            // maps to Debito.
            var tiposQueSeConciliamComoRV = new List<int>{1, 7};
            var tipoDeOperacao = tiposQueSeConciliamComoRV.Contains(comprovante.TipoAjuste)
                ? TipoDeOperacao.Credito
                : TipoDeOperacao.Debito;

            // Unlike CV records, DataLancamento and DataTransacao arrive as strings here and are
            // parsed as yyyyMMdd. Summary and processing dates come from the adjustment's own
            // DataAjuste, not the file header. TipoDeConciliacao resolves to Cancelamento whenever
            // TipoDeRegistro is "AJ". The net value fills both ValorLiquido and ValorAjuste.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = comprovante.DataAjuste,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = comprovante.DataAjuste,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = comprovante.ValorBruto,
                ValorTaxaDeDesconto = comprovante.ValorDesconto,
                PercentualTaxaDeDesconto = percentualDeDesconto,
                NumeroDeParcelas = comprovante.NumeroDeParcelas.To<int>(),
                ValorLiquido = comprovante.ValorLiquido,
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste.ToString(),
                ValorAjuste = comprovante.ValorLiquido,
                Produto = comprovante.Produto?.Trim(),
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDoCartao,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = comprovante.TaxaAntecipacao,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela
            };
            return transacao;
        }

        /// <summary>
        /// Sales share the first A0 record's date. A record for which ObterTransacao returns null
        /// is skipped, so such lines yield no transaction at all.
        /// </summary>
        private void ObterTransacoesDeVendasEPagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var detalhesVendas = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(WynkPayCvComprovanteVendaV0020))
                .Cast<WynkPayCvComprovanteVendaV0020>().ToList();

            var headerArquivo =
                (WynkPayA0HeaderArquivoV0020) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                    x.GetType() == typeof(WynkPayA0HeaderArquivoV0020));

            foreach (var comprovante in detalhesVendas)
            {
                TransacaoDeCartao transacao = ObterTransacao(comprovante, headerArquivo);

                if(transacao != null)
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Builds one transaction from a CV record, or returns null when its operation resolves to
        /// OutroPagamento.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(WynkPayCvComprovanteVendaV0020 comprovante, WynkPayA0HeaderArquivoV0020 headerArquivo)
        {
            var tipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento, comprovante.ModalidadeVenda);

            // OutroPagamento arises only for a lancamento type of 2 outside the Dados case; such
            // sales are left out of the reconciliation.
            if (tipoDeOperacao == TipoDeOperacao.OutroPagamento)
                return null;

            // A zero installment count is stored as one installment; any other value is used as
            // parsed.
            var numeroParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == decimal.Zero
                ? decimal.One.To<int>()
                : Convert.ToInt32(comprovante.NumeroParcelas);
            var taxaAdministracao = comprovante
                .TaxaAdiministracao;
            // Installment number 0 is likewise treated as 1, so such a record counts as the first
            // installment in the split below.
            var numeroParcela =
                comprovante.NumeroDaParcela.To<int>() == 0
                ? decimal.One.To<int>()
                : comprovante.NumeroDaParcela.To<int>();

            // Net and discount come from the ValorLiquido4 and ValorDesconto4 fields. The discount
            // percentage is taken as given from TaxaAdiministracao, not derived.
            var valorLiquido = comprovante.ValorLiquido4;
            var valordesconto = comprovante.ValorDesconto4;
            // NumeroDaParacelaRv is padded to two digits, so 3 becomes "03". The net goes to
            // exactly one of ValorLiquidoParcela1 or ValorLiquidoDemaisParcelas. With net 50.00,
            // installment 1 gives 50.00 and 0, and installment 2 gives 0 and 50.00. The NSU fills
            // the CV number, document number and transaction id; the client CNPJ fills branch and
            // terminal.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataDebitoCredito = comprovante.DataLancamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = headerArquivo.DataDoArquivo,
                ValorVenda = comprovante.ValorVenda,
                ValorTaxaDeDesconto = valordesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = taxaAdministracao,
                DataVencimento = comprovante.DataLancamento,
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                NumeroAutorizacao = comprovante.NumeroAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = comprovante.Produto?.Trim(),
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.ModalidadeVenda,
                NumeroDaParacelaRv = numeroParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.CnpjCliente,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroParcelas,
                ResumoId = comprovante.NumeroSequencialRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroParcela == decimal.One ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = numeroParcela > decimal.One ? valorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroReferencia
            };
            return transacao;
        }

        /// <summary>
        /// Example: a CV record with lancamento 1 and modality "DEBT" is not Dados and not type 2,
        /// so it becomes PagamentoDebito. With lancamento 0 and modality "CRED" it is Dados and
        /// becomes Rv.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(string tipoDeRegistro, int tipoLancamento, string modalidadeVenda)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(tipoDeRegistro, tipoLancamento);
            
            if(tipoDeConciliacao == TipoDeConciliacao.Dados)
            {
                // CC gives Desagendamento. Otherwise CRAV or CRED gives Rv and any other modality
                // gives RvDebito.
                return tipoDeRegistro.Equals("CC")
                    ? TipoDeOperacao.Desagendamento
                    : (modalidadeVenda.Equals("CRAV") || modalidadeVenda.Equals("CRED")) ? TipoDeOperacao.Rv : TipoDeOperacao.RvDebito;
            }

            if (tipoLancamento == 2)
                return TipoDeOperacao.OutroPagamento;

            // Only these four modality codes count as debit payments; every other modality value
            // becomes PagamentoCredito.
            var tiposDePagamentoDeDebito = new List<string>{"DBAV", "DEBT", "DBPF", "DBIN"};

            return tiposDePagamentoDeDebito.Contains(modalidadeVenda)
                ? TipoDeOperacao.PagamentoDebito 
                : TipoDeOperacao.PagamentoCredito;
        }

        private TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeRegistro, int tipoDeLancamento)
        {
            // An exact, case-sensitive string match; any record type other than these three gives
            // Nenhum.
            switch (tipoDeRegistro)
            {
                case "CV":
                    // Lancamento 0 means Dados; any other value, positive or negative, means
                    // Cancelamento.
                    return tipoDeLancamento == 0 ? TipoDeConciliacao.Dados : TipoDeConciliacao.Cancelamento;
                case "AJ":
                    return TipoDeConciliacao.Cancelamento;
                case "CC":
                    return TipoDeConciliacao.Dados;
                default:
                    return TipoDeConciliacao.Nenhum;
            }
        }

        /// <summary>
        /// Copies the layout code, operator code, file name and reconciliation type from the reader
        /// onto the shared reconciliation object.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var headerArquivo =
                (WynkPayA0HeaderArquivoV0020) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                    x.GetType() == typeof(WynkPayA0HeaderArquivoV0020));

            // Without an A0 record, DataEHoraDoArquivo is not assigned and keeps whatever value
            // the object already had.
            if(headerArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerArquivo.DataDoArquivo;

            // Set to Teste for every file, whatever the header's TipoDeProcessamento field
            // contains.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Teste;
        }
    }
}
