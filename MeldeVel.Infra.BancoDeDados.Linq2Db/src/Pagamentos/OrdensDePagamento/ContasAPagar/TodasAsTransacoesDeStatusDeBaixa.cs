/*
 * Posts a status change for outgoing boletos (bills of exchange) to the SAP company inside a
 * database transaction and returns the key SAP assigns to it. AtualizarStatus first builds a
 * journal history text, except when the target status is NãoServicoConcluido. It then opens the
 * transaction, maps the domain statuses to SAP enums and adds one SAP line per paid item. If the
 * contract asks for it, it then reloads the posting and rewrites project codes, memos and
 * cash-flow items on its journal entry. Each early return calls Complete before leaving, and the
 * error paths throw without calling it.
 */
using System;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar
{
    /// <summary>
    /// Builds SAP boleto status transactions from a TransacaoDeStatusDeBaixa, using the injected
    /// services for the SAP connection and for parcel lookup.
    /// </summary>
    public class TodasAsTransacoesDeStatusDeBaixa : ITodasAsTransacoesDeStatusDeBaixa
    {
        /// <summary>
        /// Only read when the payment carries no parcels, to find the parcels linked to the boleto
        /// code.
        /// </summary>
        private readonly ITodasAsParcelas _todasAsParcelas;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Creates the transaction scope that AtualizarStatus opens and completes.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;

        public TodasAsTransacoesDeStatusDeBaixa(IControleDeTransacao controleDeTransacao, ITodasAsParcelas todasAsParcelas, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado)
        {
            _todasAsParcelas = todasAsParcelas;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// Returns the SAP object key of the new status transaction. An SAP failure on Add or on
        /// the journal Update is thrown as an Exception carrying SAP's last error code and
        /// description.
        /// </summary>
        public int AtualizarStatus(TransacaoDeStatusDeBaixa transacaoDeStatusDeBaixa)
        {
            var idBaixa = 0;
            var historicoParaODiarioContabil = string.Empty;
            // The history is computed before the scope opens, so a parcel lookup through
            // _todasAsParcelas happens outside the SAP transaction.
            if (transacaoDeStatusDeBaixa.StatusDeDestino != StatusDasTransacaosDeBaixa.NãoServicoConcluido)
                historicoParaODiarioContabil = ObterHistoricoParaAtualizarLcm(transacaoDeStatusDeBaixa);
                
            using (var controleDeTransacaoDoBanco = _controleDeTransacao.Crie())
            {
                // The SAP company comes from the open transaction scope, so every business object
                // below belongs to that transaction.
                var empresaDoSap = controleDeTransacaoDoBanco.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var sapContaAPagar = (BillOfExchangeTransaction) empresaDoSap.GetBusinessObject(BoObjectTypes.oBillOfExchangeTransactions);

                sapContaAPagar.StatusFrom = ObterStatusDeOrigemSap(transacaoDeStatusDeBaixa.StatusDeOrigem);
                sapContaAPagar.StatusTo = ObterStatusDeDestinoSap(transacaoDeStatusDeBaixa.StatusDeDestino);
                sapContaAPagar.PostingDate = transacaoDeStatusDeBaixa.DataPagamento;
                sapContaAPagar.TaxDate = transacaoDeStatusDeBaixa.DataPagamento;
                var primeiraLinha = true;
                foreach (var contaAPagar in transacaoDeStatusDeBaixa.ContasAPagas)
                {
                    if (!primeiraLinha)
                    {
                        sapContaAPagar.Lines.Add();
                    }
                    sapContaAPagar.Lines.SetCurrentLine(sapContaAPagar.Lines.Count - 1);
                    sapContaAPagar.Lines.BillOfExchangeNo = contaAPagar.CodigoDoBoleto;
                    sapContaAPagar.Lines.BillOfExchangeType = BoBOETypes.bobt_Outgoing;
                    primeiraLinha = false;
                }
                // This flag only changes the error text on a failed Add: when it is set, the first
                // item's partner code and name are appended.
                var processarBaixaIndividualRetono = transacaoDeStatusDeBaixa.Contrato.ProcessarBaixaIndividualRetorno;
                if (sapContaAPagar.Add() != 0)
                {
                    if (!processarBaixaIndividualRetono) throw new Exception("{0} - {1}".Fmt(empresaDoSap.GetLastErrorCode(), empresaDoSap.GetLastErrorDescription()));

                    var contaAPagarBoletoSap = transacaoDeStatusDeBaixa.ContasAPagas.FirstOrDefault();

                    var identificacaoDoParceiro = contaAPagarBoletoSap?.CodigoDoParceiro + " - " + contaAPagarBoletoSap?.NomeDoParceiro;
                    throw new Exception("{0} - {1}, Parceiro de Negocio [{2}]".Fmt(empresaDoSap.GetLastErrorCode(), empresaDoSap.GetLastErrorDescription(), identificacaoDoParceiro));
                }

                // The new key is read right after a successful Add, while it is still SAP's last
                // new object key.
                idBaixa = empresaDoSap.GetNewObjectKey().To<int>();

                // A cancellation (NãoServicoConcluido maps to botsCanceled) never edits the
                // journal entry.
                if (transacaoDeStatusDeBaixa.StatusDeDestino == StatusDasTransacaosDeBaixa.NãoServicoConcluido)
                {
                    controleDeTransacaoDoBanco.Complete();
                    return idBaixa;
                }

                // The journal entry is edited only when the contract restricts the project or
                // processes returns one by one, and the target is ServicoConcluido. Otherwise the
                // posting is committed as it stands.
                var precisaAtualizarOLcm = transacaoDeStatusDeBaixa.Contrato.RestringirProjeto || processarBaixaIndividualRetono;
                if (!precisaAtualizarOLcm || transacaoDeStatusDeBaixa.StatusDeDestino != StatusDasTransacaosDeBaixa.ServicoConcluido){
                    controleDeTransacaoDoBanco.Complete();
                    return idBaixa;
                }
                // If the posting or its journal entry (TransactionNumber) cannot be loaded, the
                // posting is still committed and its key returned, without the journal changes.
                if (!sapContaAPagar.GetByKey(idBaixa))
                {
                    controleDeTransacaoDoBanco.Complete();
                    return idBaixa;
                }

                var jornalEntries = (JournalEntries) empresaDoSap.GetBusinessObject(BoObjectTypes.oJournalEntries);
                if (!jornalEntries.GetByKey(sapContaAPagar.TransactionNumber))
                {
                    controleDeTransacaoDoBanco.Complete();
                    return idBaixa;
                }

                // The project codes are written before the memos, and both changes are saved in
                // the single Update call below.
                AtualizaProjetoDoLancamentoContabil(jornalEntries, transacaoDeStatusDeBaixa.Contrato);
                AtualizaObservacaoDoDiarioDoLancamentoContbil(jornalEntries, transacaoDeStatusDeBaixa,empresaDoSap, historicoParaODiarioContabil);
                if (jornalEntries.Update() != 0)
                {
                    var contaAPagarBoletoSap = transacaoDeStatusDeBaixa.ContasAPagas.FirstOrDefault();

                    var identificacaoDoParceiro = contaAPagarBoletoSap?.CodigoDoParceiro + " - " + contaAPagarBoletoSap?.NomeDoParceiro;
                    throw new Exception("Erro [{0} - {1}, Parceiro de Negocio [{2}]] ao Atualizar o LCM: ".Fmt(empresaDoSap.GetLastErrorCode(), empresaDoSap.GetLastErrorDescription(), identificacaoDoParceiro));
                }
               
                controleDeTransacaoDoBanco.Complete();
            }
            return idBaixa;
        }

        /// <summary>
        /// Returns an empty string unless the contract processes returns one by one and there is at
        /// least one item. Only the first item is used. Its own journal note takes priority over a
        /// built text.
        /// </summary>
        private string ObterHistoricoParaAtualizarLcm(TransacaoDeStatusDeBaixa transacaoDeStatusDeBaixa)
        {
            if (!transacaoDeStatusDeBaixa.Contrato.ProcessarBaixaIndividualRetorno) return string.Empty;
            
            var contaAPagar = transacaoDeStatusDeBaixa.ContasAPagas.FirstOrDefault();
            if (contaAPagar == null) return string.Empty;
            
            if(!string.IsNullOrEmpty(contaAPagar.ObervacoesDoDiario)) return contaAPagar.ObervacoesDoDiario;
             
            var pagamentoDeBoleto = contaAPagar.Pagamento;
            var histNfs = "";
            var histLcms = "";
            
            // The parcels come from the payment when it has any, and otherwise from a lookup by
            // the boleto code.
            var parcelasVinculadasAoBoleto = !pagamentoDeBoleto.Parcelas.Any() 
                ? _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(contaAPagar.CodigoDoBoleto) 
                : pagamentoDeBoleto.Parcelas;
            // NF1 and NCc numbers share the "NF" prefix. FAF numbers are appended to the same text
            // and get the "FAF" prefix only when they come first. Parcels of any other type are
            // ignored. Example: NF1 123, FAF 9 and LCM with internal number 55 give histNfs "NF
            // 123,9" and histLcms "LCM 55".
            parcelasVinculadasAoBoleto.ForEach(p => 
            {
                switch (p.TipoDeDocumento)
                {
                    case TiposDeDocumentosDaParcelaEnum.NF1:
                    case TiposDeDocumentosDaParcelaEnum.NCc:
                        histNfs += string.IsNullOrEmpty(histNfs) ? $"NF {p.NumeroNota}" : $",{p.NumeroNota}";
                        break;
                    case TiposDeDocumentosDaParcelaEnum.FAF:
                        histNfs += string.IsNullOrEmpty(histNfs) ? $"FAF {p.NumeroNota}" : $",{p.NumeroNota}";
                        break;
                    case TiposDeDocumentosDaParcelaEnum.LCM:
                        histLcms += string.IsNullOrEmpty(histLcms) ? $"LCM {p.NumeroInterno}" : $",{p.NumeroInterno}";
                        break;
                }
            });

            var historico = ObterHistoricoParaODiarioContabil(histNfs, histLcms, contaAPagar);
            return historico;
        }

        /// <summary>
        /// Does nothing unless the contract processes returns one by one. Every line memo and the
        /// header memo receive historicoLcm, which is empty whenever ObterHistoricoParaAtualizarLcm
        /// returned empty.
        /// </summary>
        private void AtualizaObservacaoDoDiarioDoLancamentoContbil(JournalEntries journalEntries, TransacaoDeStatusDeBaixa transacaoDeStatusDeBaixa,ICompany empresaDoSap, string historicoLcm)
        {
            if (transacaoDeStatusDeBaixa.Contrato == null || !transacaoDeStatusDeBaixa.Contrato.ProcessarBaixaIndividualRetorno) return;

            var contaAPagar = transacaoDeStatusDeBaixa.ContasAPagas.FirstOrDefault();
            var chartOfAccounts = (ChartOfAccounts)empresaDoSap.GetBusinessObject(BoObjectTypes.oChartOfAccounts);

            // AutoVAT is switched off before the lines are edited.
            journalEntries.AutoVAT = BoYesNoEnum.tNO;
            foreach (var index in Enumerable.Range(0, journalEntries.Lines.Count))
            {
                journalEntries.Lines.SetCurrentLine(index);
                journalEntries.Lines.LineMemo = historicoLcm;
                // The cash-flow item is set only for lines whose account exists in the chart of
                // accounts and is marked cash-flow relevant, and only when the payment's form item
                // is greater than zero. The memo is written before these checks, so it lands on
                // every line.
                var itemDeFormulario = contaAPagar?.Pagamento?.ItemDeFormulario ?? 0;
                if (itemDeFormulario <= 0) continue;
                
                if (!chartOfAccounts.GetByKey(journalEntries.Lines?.AccountCode)) continue;
                
                if (chartOfAccounts.CashFlowRelevant != BoYesNoEnum.tYES) continue;
                
                journalEntries.Lines.PrimaryFormItems.CashFlowLineItemID = itemDeFormulario;
                // The form item is tied to the journal line through that line's Line_ID.
                journalEntries.Lines.PrimaryFormItems.JDTLineId = journalEntries.Lines.Line_ID;
            }

            journalEntries.Memo = historicoLcm;
        }

        /// <summary>
        /// Joins the two lists with "Ref. " and then appends the partner name. With histNfs "NF
        /// 123,9" and histLcms "LCM 55" the result is "Ref. NF 123,9, LCM 55 - &lt;partner&gt;".
        /// When both lists are empty, the result is the partner name alone.
        /// </summary>
        private static string ObterHistoricoParaODiarioContabil(string histNfs, string histLcms, ContaAPagarBoletoSap contaAPagarBoletoSap)
        {
            var history = "";
            if (!string.IsNullOrEmpty(histNfs) && !string.IsNullOrEmpty(histLcms)) {
                history = "Ref. " + histNfs + ", " + histLcms;
            }

            if (!string.IsNullOrEmpty(histNfs) &&  string.IsNullOrEmpty(histLcms)) {
                history = "Ref. " + histNfs;
            }

            if (string.IsNullOrEmpty(histNfs) && !string.IsNullOrEmpty(histLcms)) {
                history = "Ref. " + histLcms;
            }

            history = string.IsNullOrEmpty(history) ? contaAPagarBoletoSap.NomeDoParceiro : history + " - " + contaAPagarBoletoSap.NomeDoParceiro;
            return history;
        }

        /// <summary>
        /// Does nothing unless the contract restricts the project. An empty Projeto leaves the
        /// lines and the header unchanged.
        /// </summary>
        private void AtualizaProjetoDoLancamentoContabil(JournalEntries journalEntries, ContratoBancarioDePagamento contrato)
        {
            if (contrato == null || !contrato.RestringirProjeto) return;

            var projeto = contrato.Projeto;
            foreach (var index in Enumerable.Range(0, journalEntries.Lines.Count))
            {
                journalEntries.Lines.SetCurrentLine(index);
                if (!string.IsNullOrEmpty(projeto)) journalEntries.Lines.ProjectCode = projeto;
            }
            if (!string.IsNullOrEmpty(projeto)) journalEntries.ProjectCode = projeto;
        }

        /// <summary>
        /// Only Aberto and Processada are accepted as an origin. Any other status throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private BoBOTFromStatus ObterStatusDeOrigemSap(StatusDasTransacaosDeBaixa statusDeOrigem)
        {
            switch (statusDeOrigem)
            {
                case StatusDasTransacaosDeBaixa.Aberto:
                    return BoBOTFromStatus.bofsOpen;
                case StatusDasTransacaosDeBaixa.Processada:
                    return BoBOTFromStatus.bofsProcessed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(statusDeOrigem), statusDeOrigem, null);
            }
        }

        /// <summary>
        /// Maps Aberto, Processada and NãoServicoConcluido to SAP's open, processed and canceled.
        /// Every other value, ServicoConcluido included, throws ArgumentOutOfRangeException.
        /// </summary>
        private BoBOTToStatus ObterStatusDeDestinoSap(StatusDasTransacaosDeBaixa  statusDeOrigem)
        {
            switch (statusDeOrigem)
            {
                case StatusDasTransacaosDeBaixa.Aberto:
                    return BoBOTToStatus.botsOpen;
                case StatusDasTransacaosDeBaixa.Processada:
                    return BoBOTToStatus.botsProcessed;
                case StatusDasTransacaosDeBaixa.NãoServicoConcluido:
                    return BoBOTToStatus.botsCanceled;
                default:
                    throw new ArgumentOutOfRangeException(nameof(statusDeOrigem), statusDeOrigem, null);
            }
        }
    }
}
