/*
 * Two interchangeable implementations of the internal-reconciliation repository match open journal
 * rows of one account or partner in SAP Business One. One uses the DI API inside a transaction,
 * and the other posts to the Service Layer through B1SLayer. Incluir creates the reconciliation
 * and writes the resulting ReconNum into the object it was given. Cancelar sends that Numero back,
 * so it relies on a number set by an earlier Incluir. The DI API path loads the open transactions
 * for the account and date and flags the matching rows. The Service Layer path builds the rows
 * itself, each with its debit or credit code.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ReconciliacoesInterna;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using System;
using B1SLayer;
using SAPbobsCOM;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ReconciliacoesInterna
{
    /// <summary>
    /// It has no try/catch; on an exception the using block disposes the transaction without
    /// calling Complete.
    /// </summary>
    public class TodasAsReconciliacaoInternaSap : ITodasAsReconciliacaoInternaSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;

        public TodasAsReconciliacaoInternaSap(
            IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        public void Incluir(ReconciliacaoInternaSap reconciliacaoInternaSap)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var companyService = (InternalReconciliationsService)company
                    .GetCompanyService()
                    .GetBusinessService(ServiceTypes.InternalReconciliationsService);

                var oOpenTransactions = (InternalReconciliationOpenTransParams)companyService
                    .GetDataInterface(
                        InternalReconciliationsServiceDataInterfaces
                            .irsInternalReconciliationOpenTransParams);

                // The open-transaction query is scoped by reconciliation date, by account-or-card
                // kind and by ContaRazao.
                oOpenTransactions.ReconDate = reconciliacaoInternaSap.DataReconciliacao;
                // Tipo is cast numerically, so its values must match CardOrAccountEnum.
                oOpenTransactions.CardOrAccount = (CardOrAccountEnum)reconciliacaoInternaSap
                    .Tipo;
                oOpenTransactions.AccountNo = reconciliacaoInternaSap.ContaRazao;
                // FilialId is a branch, not a business-partner code, so no BP filter is added.

                var oResult = companyService.GetOpenTransactions(oOpenTransactions);

                // Each line selects the open row with the same transaction and line number.
                foreach (var linha in reconciliacaoInternaSap.Linhas)
                {
                    // Each domain line scans the open rows, and the first row whose TransId and
                    // TransRowId both match is selected. For line (100, 1) with open rows (100, 0)
                    // and (100, 1), only the second row is marked. A line with no matching row is
                    // skipped without error.
                    for (int contLinhas = 0; contLinhas < oResult.InternalReconciliationOpenTransRows.Count; contLinhas++)
                    {
                        var internalReconciliationOpenTransRow = oResult.InternalReconciliationOpenTransRows.Item(contLinhas);

                        if (internalReconciliationOpenTransRow.TransId != linha.NumeroTransacao ||
                            internalReconciliationOpenTransRow.TransRowId != linha.TrasacaoIdLinha)
                            continue;

                        internalReconciliationOpenTransRow.Selected = BoYesNoEnum.tYES;
                        // The amount is applied as given; a partial amount reconciles only part of
                        // the row.
                        internalReconciliationOpenTransRow.ReconcileAmount = linha.ValorConciliacao;
                        break;
                    }
                }

                // A null result counts as failure; the message carries the company's last error
                // code and description, and Complete is not reached.
                var result = companyService.Add(oResult);

                if (result == null)
                    throw new Exception(
                        $"Erro na recociliação Interna [{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}]");

                transacao.Complete();

                // Numero is set only after Complete, so on failure it keeps its previous value.
                reconciliacaoInternaSap.Numero = result.ReconNum;
            }
        }

        public void Cancelar(ReconciliacaoInternaSap reconciliacaoInternaSap)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var companyService = (InternalReconciliationsService)company
                    .GetCompanyService()
                    .GetBusinessService(ServiceTypes.InternalReconciliationsService);

                var oCancel =
                    (InternalReconciliationParams)companyService.GetDataInterface(InternalReconciliationsServiceDataInterfaces.irsInternalReconciliationParams);

                // Numero must be the number Incluir stored.
                oCancel.ReconNum = reconciliacaoInternaSap.Numero;

                companyService.Cancel(oCancel);

                transacao.Complete();
            }
        }
    }


    /// <summary>
    /// Service Layer variant: it has no transaction and blocks on each HTTP call.
    /// </summary>
    public class TodasAsReconciliacaoInternaSapSl : ITodasAsReconciliacaoInternaSap
    {
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodasAsReconciliacaoInternaSapSl(IServiceLayerApi serviceLayerApi)
        {
            _serviceLayerApi = serviceLayerApi;
        }

        public void Incluir(ReconciliacaoInternaSap reconciliacaoInternaSap)
        {
            var json = ObterJson(reconciliacaoInternaSap);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request("InternalReconciliations");

            // The response is deserialized into the private ReconciliacaoInternaSl type only to
            // read ReconNum.
            var reconciliacaoInternaSapSl = request.PostAsync<ReconciliacaoInternaSl>(json, true).Result;

            reconciliacaoInternaSap.Numero = reconciliacaoInternaSapSl.ReconNum;
        }

        private JsonObject ObterJson(ReconciliacaoInternaSap reconciliacaoInternaSap)
        {
            var json = new JsonObject();

            var reconciliacaoLinhaArray = new JsonArray();

            // Any type other than Card falls back to coaAccount.
            var cardStr = reconciliacaoInternaSap.TipoEnum switch
            {
                TipoReconcilicaoInternaEnum.Card => "coaCard",
                TipoReconcilicaoInternaEnum.Conta => "coaAccount",
                _=> "coaAccount"
            };

            json.AddNew("CardOrAccount", cardStr);
            // Only the date is sent; any time part of DataReconciliacao is dropped.
            json.AddNew("ReconDate", reconciliacaoInternaSap.DataReconciliacao.ToString("yyyy-MM-dd"));

            reconciliacaoInternaSap.Linhas.ForEach(linha =>
            {
                var reconciliacaoLinha = new JsonObject();

                // Every row carries the same ContaRazao as ShortName, so all rows are reconciled
                // against one account or partner.
                reconciliacaoLinha.AddNew("ShortName", reconciliacaoInternaSap.ContaRazao);
                reconciliacaoLinha.AddNew("Selected", "tYES");
                // The debit or credit code comes from ObterCodigoDebitoCredito.
                reconciliacaoLinha.AddNew("CreditOrDebit", ObterCodigoDebitoCredito(linha));
                reconciliacaoLinha.AddNew("TransId", linha.NumeroTransacao);
                reconciliacaoLinha.AddNew("ReconcileAmount", linha.ValorConciliacao);
                // As in the DI API path, a row is identified by both transaction and line.
                reconciliacaoLinha.AddNew("TransRowId", linha.TrasacaoIdLinha);

                reconciliacaoLinhaArray.Add(reconciliacaoLinha);
            });

            json.Add("InternalReconciliationOpenTransRows", reconciliacaoLinhaArray);

            return json;
        }

        public void Cancelar(ReconciliacaoInternaSap reconciliacaoInternaSap)
        {
            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var json = new JsonObject();
            var parms = new JsonObject();
            parms.AddNew("ReconNum", reconciliacaoInternaSap.Numero);

            json.Add("InternalReconciliationParams", parms);

            var request = serviceLayer.Request("InternalReconciliationsService_Cancel");
            
            request.PostAsync(json).Wait();
        }

        private class ReconciliacaoInternaSl
        {
            public int ReconNum { get; set; }
        }

        /// <summary>
        /// Maps Debito to codDebit and Credito to codCredit; any other value yields an empty
        /// string.
        /// </summary>
        internal static string ObterCodigoDebitoCredito(ReconciliacaoInternaSapLinha linha)
        {
            return linha.DebitoCreditoEnum switch
            {
                Dominio.Comum.Enumeradores.TipoDebitoCreditoEnum.Debito => "codDebit",
                Dominio.Comum.Enumeradores.TipoDebitoCreditoEnum.Credito => "codCredit",
                _ => string.Empty
            };
        }

    }
}
