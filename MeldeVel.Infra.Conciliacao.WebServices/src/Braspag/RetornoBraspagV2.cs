/*
 * Turns a Braspag V2 reconciliation file into the card reconciliation record inherited from
 * BaseLeitorDeWebService. ObterDoWebService copies the operation date, credentials, store code and
 * acquirer from ConciliacaoDeCartao into the reused communicator's WsParams and fetches the file.
 * ConverterRespostaEmTransacao takes that result and rewrites the header and transaction list of
 * the same ConciliacaoDeCartao instance. Each accounting event of each conciliated transaction
 * becomes one TransacaoDeCartao, unless an equal key was already added. The event category picks
 * both the operation type and the reconciliation kind.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using System;
using System.IO;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag {
  public class RetornoBraspagV2 : BaseLeitorDeWebService {

    /// <summary>
    /// Wires a Conversor into the communicator and sets the V2 layout. The header and request code
    /// read CodigoDoLayout "V2.0" and OperadoraCodigo "005" from that layout.
    /// </summary>
    public RetornoBraspagV2() {
      IConversor binarioParaString = new Conversor();
      ComunicadorWebService = new ComunicadorWebServiceBraspag(binarioParaString);
      LayoutDeConciliacaoDeCartao = new LayoutBraspagV2();
    }

    protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService) {

      // The as cast yields null for a null response or any other type, and both throw. An empty
      // ConciliationFile from the communicator still passes.
      var conciliador = respostaDoWebService as ConciliationFile;
      if (conciliador == null) throw new Exception("Não foi possivel converter a resposta do webservice");

      ObterTransacoesDoConciliador(conciliador);
      // Returns the shared instance it has just filled, not a copy, so later calls overwrite what
      // earlier callers received.
      return ConciliacaoDeCartao;
    }

    private void ObterTransacoesDoConciliador(ConciliationFile conciliadorV2) {

      // Clearing first keeps rows from a previous file out of the result. It also limits the
      // duplicate check below to rows of this file.
      ConciliacaoDeCartao.TransacaoDeCartao.Clear();

      ObtemHeaderDaConciliacao(conciliadorV2);
      ObtemTransacoesDePagamento(conciliadorV2);
    }

    private void ObtemTransacoesDePagamento(ConciliationFile conciliadorV2) {

      // With no conciliated transactions only the header is filled and the list stays empty.
      if (conciliadorV2.ConciliatedTransactions == null) return;

      foreach (var transaction in conciliadorV2.ConciliatedTransactions) {

        foreach (var evento in transaction.AccountingEvents) {
          // Computed before the duplicate check because the operation type is part of its key.
          var tipoDeOperacao = ObterTipoDeOperacao(evento.Category, transaction.AcquirerData.CardTypeId);
          // Drops an event when a transaction with the same NSU, installment, acquirer and
          // operation type is already in the list. Only the first event per installment and
          // operation type is kept, so a payment after its capture is still added.
          if (ConciliacaoDeCartao.TransacaoDeCartao.Exists(t =>
            t.NumeroDocNsu == transaction.AcquirerData.Nsu.ToString()
            && t.NumeroDaParacelaRv == evento.TransactionInstallment.ToString("00")
            && t.Operadora == conciliadorV2.AcquirerId.ToString()
            && t.TipoDeOperacao == tipoDeOperacao)) {
            // The key compares strings built in the same formats as the row fields below, e.g.
            // installment 3 becomes "03" in both places. Changing one format without the other
            // stops duplicates from matching.
            continue;
          }

          // Transaction-level AcquirerData is copied into every row of that transaction, and
          // event-level fields vary per row. The Nsu fills both NumeroDocNsu and NumeroCv, and
          // SaleDate fills both DataTransacaoCv and DataRvRo. AcquirerAdjustCode goes into both
          // adjustment fields. StatusTransacao is "01" only for Realized events and "00"
          // otherwise. Math.Abs drops the sign of every amount, so direction is carried only by
          // TipoDeOperacao.
          var transacaoDeCartao = new TransacaoDeCartao {
            TipoDeConciliacao = ObterTipoDeConciliacao(evento.Category),
            AgenciaCredito = evento.Agency.ToString(),
            ContaCredito = evento.Account,
            BancoCredito = evento.Bank.ToString(),
            TipoDeOperacao = tipoDeOperacao,
            Operadora = conciliadorV2.AcquirerId.ToString(),
            DataTransacaoCv = transaction.AcquirerData.SaleDate,
            StatusTransacao = evento.Type != EventType.Realized ? 0.ToString("00") : 1.ToString("00"),
            ValorLiquido = Math.Abs(evento.NetAmount.ConvertTo2Decimal()),
            ValorVenda = Math.Abs(evento.GrossAmount.ConvertTo2Decimal()),
            NumeroDaParacelaRv = evento.TransactionInstallment.ToString("00"),
            NumeroDocNsu = transaction.AcquirerData.Nsu.ToString(),
            NumeroAutorizacao = transaction.AcquirerData.AuthorizationCode,
            NumeroCv = transaction.AcquirerData.Nsu.ToString(),
            NumeroFilial = transaction.AcquirerData.AffiliationCode.ToString(),
            ValorLiquidoDemaisParcelas = Math.Abs(transaction.AcquirerData.InstallmentsNetAmount.ConvertTo2Decimal()),
            ValorLiquidoParcela1 = Math.Abs(transaction.AcquirerData.RoundingInstallmentNetAmount.ConvertTo2Decimal()),
            NumeroDeParcelas = transaction.AcquirerData.InstallmentCount,
            DataDebitoCredito = evento.EventDate,
            DataRvRo = transaction.AcquirerData.SaleDate,
            Bandeira = transaction.AcquirerData.CardTypeId.ToString(),
            DataProcessamento = conciliadorV2.StartPeriod,
            DataVencimento = evento.OriginalPaymentDate,
            NumeroDoCartao = transaction.AcquirerData.CardNumber,
            TipoDeCaptura = transaction.AcquirerData.CaptureMethodId.ToString(),
            Produto = transaction.AcquirerData.ProductIdentifierCode.ToString(),
            ValorTaxaDeDesconto = Math.Abs(evento.TaxAmount.ConvertTo2Decimal()),
            PercentualTaxaDeDesconto = Math.Abs(transaction.AcquirerData.Tax.ConvertTo2Decimal()),
            ResumoId = transaction.AcquirerData.SummaryNumber.ToString(),
            ValorBrutoRvOriginal = Math.Abs(transaction.AcquirerData.TransactionGrossAmount.ConvertTo2Decimal()),
            MotivoAjuste = evento.AcquirerAdjustCode,
            TipoDeAjuste = evento.AcquirerAdjustCode,
            IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoVenda
          };

          ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
        }
      }
    }

    /// <summary>
    /// Card type 1 selects the debit variant and any other value the credit one, e.g. Capture with
    /// type 1 gives VendaDebito and with type 2 gives VendaCredito. Categories not listed, such as
    /// ServiceFee and Undefined, fall to the default of Nenhum.
    /// </summary>
    private TipoDeOperacao ObterTipoDeOperacao(EventCategory categoriaEvento, byte tipoDeCartao) {
      switch (categoriaEvento) {
        case EventCategory.Adjust:
          return TipoDeOperacao.Ajuste;
        case EventCategory.Capture:
          return tipoDeCartao == 1 ? TipoDeOperacao.VendaDebito : TipoDeOperacao.VendaCredito;
        case EventCategory.Payment:
          return tipoDeCartao == 1 ? TipoDeOperacao.RepasseDebito : TipoDeOperacao.RepasseCredito;
        case EventCategory.BatchPayment:
          return tipoDeCartao == 1 ? TipoDeOperacao.RepasseDebito : TipoDeOperacao.RepasseCredito;
        case EventCategory.Acceleration:
          return TipoDeOperacao.EstornoParcelaRv;
        case EventCategory.Unscheduling:
          return TipoDeOperacao.Nenhum;
        case EventCategory.Reversal:
          return TipoDeOperacao.EstornoParcelaRv;
        case EventCategory.Chargeback:
          return TipoDeOperacao.ChargeBack;
        case EventCategory.Anticipation:
          return TipoDeOperacao.Antecipado;
        case EventCategory.BatchAnticipation:
          return TipoDeOperacao.Antecipado;
        case EventCategory.BatchAdjustment:
          return TipoDeOperacao.Ajuste;
        case EventCategory.Rescheduling:
          return TipoDeOperacao.DesbloqueioCv;
        case EventCategory.AnticipationOperationCost:
          return TipoDeOperacao.Antecipado;
        case EventCategory.RetainedValue:
          return TipoDeOperacao.Nenhum;
        case EventCategory.RetainedValuePayment:
          return TipoDeOperacao.Nenhum;
        case EventCategory.RetainedValueDebit:
          return TipoDeOperacao.Nenhum;
        case EventCategory.AnticipatedAdjusts:
          return TipoDeOperacao.Ajuste;
        case EventCategory.InstallmentsRounding:
          return TipoDeOperacao.ValorBruto;
        case EventCategory.AnticipatedReversal:
          return TipoDeOperacao.Ajuste;
        case EventCategory.UndefinedAdjust:
          return TipoDeOperacao.Nenhum;
        case EventCategory.AccumulatedDebit:
          return TipoDeOperacao.Ajuste;
        default:
          return TipoDeOperacao.Nenhum;
      }
    }
    /// <summary>
    /// Only Capture yields Ro. Every other category, listed or not, yields Pgcto.
    /// </summary>
    private TipoDeConciliacao ObterTipoDeConciliacao(EventCategory categoriaEvento) {
      switch (categoriaEvento) {
        case EventCategory.Capture:
          return TipoDeConciliacao.Ro;
        case EventCategory.Undefined:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Adjust:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.ServiceFee:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Payment:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.BatchPayment:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Unscheduling:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Reversal:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Chargeback:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Anticipation:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.BatchAnticipation:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.BatchAdjustment:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.Rescheduling:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.AnticipationOperationCost:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.RetainedValue:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.RetainedValuePayment:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.RetainedValueDebit:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.AnticipatedAdjusts:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.AnticipatedReversal:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.UndefinedAdjust:
          return TipoDeConciliacao.Pgcto;
        case EventCategory.AccumulatedDebit:
          return TipoDeConciliacao.Pgcto;
        default:
          return TipoDeConciliacao.Pgcto;
      }
    }

    /// <summary>
    /// Header values come from the layout and the file. NomeDoArquivo joins the runtime type name,
    /// "V2.0", MerchantId, AcquirerId and StartPeriod in the current culture's short date pattern.
    /// With MerchantId 123 and AcquirerId 4 it reads "ConciliationFileV2.0-123-4-&lt;date&gt;.xml".
    /// </summary>
    private void ObtemHeaderDaConciliacao(ConciliationFile conciliadorV2) {

      ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
      ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
      ConciliacaoDeCartao.NomeDoArquivo = $"{conciliadorV2.GetType().Name}{LayoutDeConciliacaoDeCartao.CodigoDoLayout}-{conciliadorV2.MerchantId}-{conciliadorV2.AcquirerId}-{conciliadorV2.StartPeriod:d}.xml";
      ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.Braspag;
      ConciliacaoDeCartao.DataEHoraDoArquivo = conciliadorV2.GenerationDateTime;
      ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Online;

    }

    protected override object ObterDoWebService() {
      // The communicator is reused across calls. Without these Clear calls the second Add of a key
      // would throw ArgumentException.
      ComunicadorWebService.WsParams.Clear();
      ComunicadorWebService.WsHeaders.Clear();
      ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
      // ObtenhaResposta does not read WsApi, so this value does not affect the SOAP request.
      ComunicadorWebService.WsApi = Path.Combine(LayoutDeConciliacaoDeCartao.CodigoDoLayout, ConciliacaoDeCartao.DataDeOperacao.ToString("yyyyMMdd"));
      // These key strings must match the ones ObtenhaResposta looks up exactly, since the lookup
      // is case-sensitive.
      ComunicadorWebService.WsParams.Add("AcquirerId", ConciliacaoDeCartao.WsAdquirenteId);
      // Formatting to yyyy-MM-dd and parsing back drops the time of day, so the reference date is
      // midnight of the operation date.
      ComunicadorWebService.WsParams.Add("DataReferencia", Convert.ToDateTime(ConciliacaoDeCartao.DataDeOperacao.ToString("yyyy-MM-dd")));
      ComunicadorWebService.WsParams.Add("WsUsuario", ConciliacaoDeCartao.WsUsuario);
      ComunicadorWebService.WsParams.Add("WsSenha", ConciliacaoDeCartao.WsSenha);
      ComunicadorWebService.WsParams.Add("LojaId", ConciliacaoDeCartao.CodigoLoja);

      var conciliadorV2 = ComunicadorWebService.ObtenhaResposta();

      return conciliadorV2;
    }

    /// <summary>
    /// Returns a new empty object. The Braspag request authenticates with the user and password in
    /// WsParams instead.
    /// </summary>
    protected override object ObterToken() {
      return new object();
    }

  }

}
