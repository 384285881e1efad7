/*
 * Two interchangeable implementations of the external-reconciliation repository link one
 * bank-statement line to one journal-entry line in SAP Business One. One uses the DI API COM
 * objects inside a transaction from IControleDeTransacao. The other posts JSON to Service Layer
 * actions through B1SLayer. Both read stored reconciliations with the same Linq2Db query against
 * the connected company's database. Incluir returns a reconciliation number: the DI API class
 * takes it from the reconcile result or from the bank page's match, and the Service Layer class
 * reads it back through the bank-statement repository. Apagar cancels a reconciliation by its
 * account code and reconciliation number.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using LinqToDB;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using WhereQueryable = System.Linq.Queryable;
using WhereEnumerable = System.Linq.Enumerable;
using LinqToDB.Mapping;
using SAPbobsCOM;
using System;
using B1SLayer;
using SimpleJson;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ReconciliacoesExternas
{
    /// <summary>
    /// DI API variant: each write opens its own transaction, calls Complete after the SAP call
    /// succeeds, and in the catch calls RollBack and rethrows.
    /// </summary>
    public class TodasAsReconciliacaoExternaSap: Repositorio<ReconciliacaoExternaSap>, ITodasAsReconciliacaoExternaSap
    {
        /// <summary>
        /// The same transaction controller is also passed to the base repository, so queries and
        /// writes share it.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        
        public TodasAsReconciliacaoExternaSap(
            IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        /// <summary>
        /// The two filters are independent, so they match any combination of ids and accounts. With
        /// sequencias [5, 7] and contasContabil [A, B], a row with id 5 on account B is returned
        /// even if 5 was only meant for A.
        /// </summary>
        public List<ReconciliacaoExternaSap> ObterPor(List<int> sequencias, List<string> contasContabil) =>
            Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela =
                    ObterTabela<ReconciliacaoExternaSap>(db);

                // Calling Queryable.Where explicitly keeps the predicate as an expression tree, so
                // Linq2Db translates it to SQL; ToList then runs the query inside Executar.
                return WhereEnumerable.ToList(WhereQueryable.Where(tabela,
                    x => sequencias.Contains(x.ReconciliacaoId) && contasContabil.Contains(x.ContaContabil)));
            });


        /// <summary>
        /// A missing Linha returns 0 before SAP is touched. Otherwise exactly one bank line and one
        /// journal line are reconciled.
        /// </summary>
        public int Incluir(ReconciliacaoExternaSap reconciliacaoExternaSap)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                try
                {
                    var linha = reconciliacaoExternaSap.Linha;

                    if (linha == null)
                        return 0;

                    var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                    var companyService = (ExternalReconciliationsService)company.GetCompanyService()
                        .GetBusinessService(ServiceTypes.ExternalReconciliationsService);

                    //Add the header
                    var reconciliation = (ExternalReconciliation)companyService.GetDataInterface(
                        ExternalReconciliationsServiceDataInterfaces.ersExternalReconciliation);

                    // Tipo is cast numerically, so its values must line up with
                    // ReconciliationAccountTypeEnum.
                    reconciliation.ReconciliationAccountType =
                        (ReconciliationAccountTypeEnum)reconciliacaoExternaSap.Tipo;

                    var reconciliationBankLine = reconciliation.ReconciliationBankStatementLines.Add();

                    // A business-partner reconciliation keys the bank line by partner code; every
                    // other type uses the G/L account.
                    reconciliationBankLine.BankStatementAccountCode =
                        reconciliacaoExternaSap.TipoEnum == TipoReconcilicaoExternaEnum.Parceiro
                            ? linha.ParceiroCodigo
                            : linha.ContaContabil;
                    // SequenciaExtrato picks the statement row within that account.
                    reconciliationBankLine.Sequence = linha.SequenciaExtrato;

                    //Add lines
                    var reconciliationLine = reconciliation.ReconciliationJournalEntryLines.Add();

                    // A journal line is identified by the pair of transaction id and line id, not
                    // by the transaction alone.
                    reconciliationLine.TransactionNumber = linha.TransacaoId;
                    reconciliationLine.LineNumber = linha.TransacaoLinhaId;

                    //Apply the reconcile
                    companyService.Reconcile(reconciliation);
                    // Complete runs only after Reconcile returns; an exception from Reconcile goes
                    // to the catch and is rolled back.
                    transacao.Complete();

                    // A positive number on the data object is returned directly; otherwise the
                    // number is read from the bank page afterwards.
                    if (reconciliation.ReconciliationNo > 0)
                        return reconciliation.ReconciliationNo;

                    if (!(company.GetBusinessObject(BoObjectTypes.oBankPages) is BankPages oBankPages))
                        throw new Exception("Não foi possivel criar uma instancia do extrato bancário do SAP");

                    // The page is looked up by Linha.ContaContabil and the statement sequence,
                    // whatever the reconciliation type, and BankMatch is returned as the number.
                    oBankPages.GetByKey(linha.ContaContabil, linha.SequenciaExtrato);

                    return oBankPages.BankMatch;
                }
                catch (Exception)
                {
                    // The bare throw rethrows the original exception with its stack trace after
                    // the rollback.
                    transacao.RollBack();
                    throw;
                }
            }
        }


        /// <summary>
        /// Cancels in SAP inside its own transaction and rolls back on failure.
        /// </summary>
        public void Apagar(ReconciliacaoExternaSap reconciliacaoExternaSap)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                try
                {
                    // An id of zero or less means nothing was reconciled, so the method returns
                    // without contacting SAP.
                    if (reconciliacaoExternaSap.ReconciliacaoId <= 0)
                        return;
                    
                    var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                    //Cancel reconciliation
                    var companyService = (ExternalReconciliationsService)company.GetCompanyService()
                        .GetBusinessService(ServiceTypes.ExternalReconciliationsService);

                    var oCancel =
                        (ExternalReconciliationParams)companyService.GetDataInterface(ExternalReconciliationsServiceDataInterfaces.ersExternalReconciliationParams);

                    // Cancellation needs both the account and the number; the number alone is not
                    // sent.
                    oCancel.AccountCode = reconciliacaoExternaSap.ContaContabil;
                    oCancel.ReconciliationNo = reconciliacaoExternaSap.ReconciliacaoId;
                    
                    companyService.CancelReconciliation(oCancel);
                
                    transacao.Complete();
                }
                catch (Exception)
                {
                    transacao.RollBack();
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Service Layer variant: it opens no transaction and blocks on each HTTP call with Wait, so
    /// failures surface wrapped in an AggregateException.
    /// </summary>
    public class TodasAsReconciliacaoExternaSapSl : Repositorio<ReconciliacaoExternaSap>, ITodasAsReconciliacaoExternaSap
    {
        private readonly IServiceLayerApi _serviceLayerApi;
        private readonly ITodosOsSboExtratoBancario _todosOsSboExtratoBancario;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodasAsReconciliacaoExternaSapSl(
            IServiceLayerApi serviceLayerApi,
            ITodosOsSboExtratoBancario todosOsSboExtratoBancario,
            IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada)
            : base(controleDeTransacao)
        {
            _serviceLayerApi = serviceLayerApi;
            _todosOsSboExtratoBancario = todosOsSboExtratoBancario;
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ReconciliacaoExternaSap> ObterPor(List<int> sequencias, List<string> contasContabil) =>
            Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela =
                    ObterTabela<ReconciliacaoExternaSap>(db);

                return WhereEnumerable.ToList(WhereQueryable.Where(tabela,
                    x => sequencias.Contains(x.ReconciliacaoId) && contasContabil.Contains(x.ContaContabil)));
            });


        /// <summary>
        /// After posting the reconcile action, it fetches the bank statement by sequence and by the
        /// reconciliation's own ContaContabil. It returns that statement's ConciliacaoCodigo, or 0
        /// when the statement or the code is null.
        /// </summary>
        public int Incluir(ReconciliacaoExternaSap reconciliacaoExternaSap)
        {
            var json = ObterJson(reconciliacaoExternaSap);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request("ExternalReconciliationsService_Reconcile");

            request.PostAsync(json).Wait();

            var extratoBancario =
                _todosOsSboExtratoBancario.ObterPor(reconciliacaoExternaSap.Linha.SequenciaExtrato,
                    reconciliacaoExternaSap.ContaContabil);

            return extratoBancario?.ConciliacaoCodigo ?? 0;
        }

        /// <summary>
        /// Builds ExternalReconciliation with ReconciliationAccountType, a one-element
        /// ReconciliationBankStatementLines array and a one-element ReconciliationJournalEntryLines
        /// array.
        /// </summary>
        private JsonObject ObterJson(ReconciliacaoExternaSap reconciliacaoExternaSap)
        {
            var json = new JsonObject();

            var outher = new JsonObject();
            var reconciliationBankStatementLinesArray = new JsonArray();
            var reconciliationJournalEntryLinesArray = new JsonArray();
            var reconciliationBankStatementLinesObjet = new JsonObject();
            var reconciliationJournalEntryLines = new JsonObject();

            // Any type other than Parceiro falls back to rat_GLAccount; the code chosen at the
            // next switch follows the same rule.
            var reconciliacao = reconciliacaoExternaSap.TipoEnum switch
            {
                TipoReconcilicaoExternaEnum.Parceiro => "rat_BusinessPartner",
                TipoReconcilicaoExternaEnum.ContaContabil => "rat_GLAccount",
                _ => "rat_GLAccount"
            };

            var codig = reconciliacaoExternaSap.TipoEnum switch
            {
                TipoReconcilicaoExternaEnum.Parceiro=> reconciliacaoExternaSap.Linha.ParceiroCodigo,
                TipoReconcilicaoExternaEnum.ContaContabil => reconciliacaoExternaSap.Linha.ContaContabil,
                _ => reconciliacaoExternaSap.Linha.ContaContabil
            };

            json.Add("ExternalReconciliation", outher);
            outher.AddNew("ReconciliationAccountType", reconciliacao);

            reconciliationBankStatementLinesObjet.AddNew("BankStatementAccountCode", codig);
            // These fields mirror those the DI API variant sets on its bank line and journal line.
            reconciliationBankStatementLinesObjet.AddNew("Sequence", reconciliacaoExternaSap.Linha.SequenciaExtrato);
            reconciliationBankStatementLinesArray.Add(reconciliationBankStatementLinesObjet);

            reconciliationJournalEntryLines.AddNew("TransactionNumber", reconciliacaoExternaSap.Linha.TransacaoId);
            reconciliationJournalEntryLines.AddNew("LineNumber", reconciliacaoExternaSap.Linha.TransacaoLinhaId);
            reconciliationJournalEntryLinesArray.Add(reconciliationJournalEntryLines);

            outher.Add("ReconciliationBankStatementLines", reconciliationBankStatementLinesArray);
            outher.Add("ReconciliationJournalEntryLines", reconciliationJournalEntryLinesArray);

            return json;
        }


        /// <summary>
        /// Sends AccountCode and ReconciliationNo to the cancel action; unlike the DI API variant,
        /// it posts whatever the value of ReconciliacaoId.
        /// </summary>
        public void Apagar(ReconciliacaoExternaSap reconciliacaoExternaSap)
        {
            var json = new JsonObject();

            var inner = new JsonObject();

            inner.AddNew("AccountCode", reconciliacaoExternaSap.ContaContabil);
            inner.AddNew("ReconciliationNo", reconciliacaoExternaSap.ReconciliacaoId);

            json.Add("ExternalReconciliationParams", inner);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request("ExternalReconciliationsService_CancelReconciliation");

            request.PostAsync(json).Wait();
        }
    }
}
