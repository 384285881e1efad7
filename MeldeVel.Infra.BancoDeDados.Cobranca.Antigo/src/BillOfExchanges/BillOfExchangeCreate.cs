/*
 * Builds, previews, groups, cancels and updates bank payment slips (BillOfExchange records) for
 * invoice and down-payment documents. CreateBy passes through SetPeloTipoDoDoc to CreateByDoc,
 * which loads the document, picks a bank contract, filters installments with GetInstallments,
 * computes each slip's values and hands the slip to Add. Add fills the slip through
 * BillOfExchangeHelper and a CobreBemX account, keeps its our-number unique per contract, saves it
 * and advances the contract's next number. CreatePreviewBy builds the same slips unsaved,
 * optionally merged, and AddBoeFromPreview later saves them through Add. The instance flags
 * CallByService and ExceptionByPayMethod are set by the entry points and by GetInstallments, and
 * they steer payment-method lookup.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.IO;
using System.Linq;
using System.Data;

using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Documents;
using Obberel.DI.B1.Helpers;
using Obberel.Framework;

using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    /// <summary>
    /// Besides the readonly settings and helper, each instance carries the CallByService and
    /// ExceptionByPayMethod flags and the optional Parameter, which later calls read. A value left
    /// by one call is seen by the next call unless that call sets it again.
    /// </summary>
    public class BillOfExchangeCreate 
    {
        /// <summary>
        /// Settings are loaded once in the constructor through GetSetting(true).
        /// ConsiderarFormaPagamentoDaParcela and AllowSelectContractToBoe are read from this copy,
        /// while GeneratePdfIfNeeded and the preview methods fetch the settings again.
        /// </summary>
        private readonly Settings.Setting _setting;
        /// <summary>
        /// InstallmentID given to a merged slip in GetGroupedBoe, where it marks the slip as
        /// carrying its installments in Installments instead of its own keys.
        /// </summary>
        public const int GROUPED_INTALLMENT_IDENTIFY = -1;
        /// <summary>
        /// Installment user field: an empty or positive value allows a slip, and zero or less
        /// blocks it (IsGenereteBoe).
        /// </summary>
        const string UserFieldNameGerarBoleto = "U_IB_GerarBoleto";
        /// <summary>
        /// Installment user field holding a payment-method code. When
        /// ConsiderarFormaPagamentoDaParcela is on, this code overrides the document's method and
        /// can select a different contract per installment.
        /// </summary>
        const string UserFieldNameFormaPgto = "U_IB_FormaPgto";

        /// <summary>
        /// Overwritten by every GetInstallments call and read by GetDefultPayMethod and
        /// IsBoeRequired. When it is true, an empty payment method is resolved or reported. When it
        /// is false, an empty method is tolerated and the installment counts as needing a slip.
        /// </summary>
        internal bool ExceptionByPayMethod { get; set; } = true;

        /// <summary>
        /// Set by each public creation entry point. When true, the payment method comes from the
        /// company record, and document authorization is not checked in CreateByDoc.
        /// </summary>
        internal bool CallByService { get; set; } = false;
        /// <summary>
        /// Only PrintDanfe is read. When it is true, a document with no eligible installments
        /// yields an empty list instead of an exception.
        /// </summary>
        public Parameters.Parameter Parameter { get; set; }

        /// <summary>
        /// A new ContractService is built on each access. It is used only for the bank and layout
        /// checks.
        /// </summary>
        private ContractsBanks.ContractService _contractService
        {
            get
            {
                return new ContractsBanks.ContractService();
            }
        }

        public BillOfExchangeCreate()
        {
            _setting = Settings.Setting.GetSetting(true);
        }

        /// <summary>
        /// Resolves contracts by id or by company and payment method, and builds the CobreBemX
        /// account and slip document that Add and the our-number retry loop use.
        /// </summary>
        private readonly BillOfExchangeHelper _boeHelper = new BillOfExchangeHelper();
        /// <summary>
        /// Creates and saves slips for several documents. The discount, fine, interest and due-date
        /// arguments apply to every document alike, and they are read only by the contract modes
        /// that take values at creation (ByHand for discount, WhenCreate for interest and due
        /// date).
        /// </summary>
        public List<BillOfExchange> CreateBy(List<DocOrInstallment> pDocuments, string pCompanyDb, decimal discountBoe = 0, decimal interestFineBoe = 0,
            decimal defaultInterestBoe = 0, DateTime dueDate = new DateTime(), int contractId = 0, bool callByService = false)
        {
            CallByService = callByService;
            // One ConnTrans spans all documents and is committed only after the last one, so an
            // exception from any document leaves the using block before Commit. Add opens and
            // commits its own ConnTrans for each slip inside this one.
            using (var connTrans = new Infra.BancoDeDados.Cobranca.Antigo.Factory.ConnTrans())
            {
                var boes = new List<BillOfExchange>();
                // GetZeroIfNotInstallment yields 0 for a whole-document entry, and GetInstallments
                // treats 0 as every installment of the document.
                foreach (var document in pDocuments)
                    boes.AddRange(CreateBy(document.BoeDocTypeEnum, pCompanyDb, document.DocEntry, document.GetZeroIfNotInstallment(), discountBoe,
                    interestFineBoe, defaultInterestBoe, dueDate, contractId, callByService));

                connTrans.Commit();
                return boes;
            }
        }

        /// <summary>
        /// Entry point for a single document, with its own ConnTrans. When pInstallmentId is 0,
        /// every eligible installment gets a slip; otherwise only the installment with that
        /// InstlmntID does. The None and Boe types return an empty list.
        /// </summary>
        public List<BillOfExchange> CreateBy(BoeDocTypeEnum pDocType, string pCompanydb, int pDocEntry, int pInstallmentId = 0, decimal discountBoe = 0,
            decimal interestFineBoe = 0, decimal defaultInterestBoe = 0, DateTime dueDate = new DateTime(), int contractId = 0,
            bool callByService = false)
        {
            CallByService = callByService;

            using (var connTrans = new Infra.BancoDeDados.Cobranca.Antigo.Factory.ConnTrans())
            {
                var boes = new List<BillOfExchange>();
                SetPeloTipoDoDoc(pDocType, pCompanydb, pDocEntry, pInstallmentId, discountBoe, interestFineBoe, defaultInterestBoe, dueDate, contractId, boes, callByService);

                connTrans.Commit();
                return boes;
            }
        }

        /// <summary>
        /// Dispatches by document type. Invoice and DownPayments produce slips through CreateByDoc,
        /// None and Boe add nothing, and any other value throws ArgumentOutOfRangeException naming
        /// pDocType.
        /// </summary>
        private void SetPeloTipoDoDoc(BoeDocTypeEnum pDocType, string pCompanydb, int pDocEntry, int pInstallmentId, decimal discountBoe, decimal interestFineBoe,
            decimal defaultInterestBoe, DateTime dueDate, int contractId, List<BillOfExchange> boes, bool callByService = false)
        {
            CallByService = callByService;

            switch (pDocType)
            {
                case BoeDocTypeEnum.Invoice:
                case BoeDocTypeEnum.DownPayments:
                    boes.AddRange(CreateByDoc(pDocType, pCompanydb, pDocEntry, pInstallmentId, discountBoe,
                        interestFineBoe, defaultInterestBoe, dueDate, contractId));
                    break;
                case BoeDocTypeEnum.None:
                    break;
                case BoeDocTypeEnum.Boe:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("pDocType", pDocType, null);
            }
        }

        /// <summary>
        /// Cancels each slip inside one TransManager transaction. For each slip, CheckIfCancel vets
        /// the status, the reason goes into Comments, the status becomes Canceled, and Update is
        /// called. Complete is reached only when every slip passes, because the first rejected slip
        /// throws out of the loop.
        /// </summary>
        public void Cancel(List<BillOfExchange> pBoEs, string pReason)
        {
            using (var transManager = TransManager.GetTrans("default", true))
            {
                foreach (var boe in pBoEs)
                {
                    CheckIfCancel(boe);
                    boe.Comments = pReason;
                    boe.Status = BoeStatusEnum.Canceled;
                    boe.Update();
                }

                transManager.Complete();
            }
        }

        /// <summary>
        /// Writes the same status id on every slip and saves the whole list in one SaveLines call,
        /// with no status checks. The fresh BillOfExchange object serves only as the writer of the
        /// list.
        /// </summary>
        public void UpdateStatus(List<BillOfExchange> pBoes, BoeStatus pBoeStatus)
        {
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            pBoes.ForEach(b => b.Status = pBoeStatus.ID);
            pBoes.SetState(eState.Modified);
            boe.SaveLines(pBoes);
        }

        /// <summary>
        /// Changes the collection mode only after CheckIfCanUpdateMode accepts the whole list. A
        /// single non-Generated slip, or a mode missing from any involved contract, changes
        /// nothing.
        /// </summary>
        public void UpdateBoeMode(List<BillOfExchange> pBoes, BoeMode pModeId)
        {
            CheckIfCanUpdateMode(pBoes, pModeId);

            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            pBoes.ForEach(b => b.ModeId = pModeId.ID);
            pBoes.SetState(eState.Modified);
            boe.SaveLines(pBoes);
        }

        /// <summary>
        /// Groups the slips by contract id, loads each distinct contract, and throws when any of
        /// them has a BankKey other than the target contract's. The projection is lazy, so the
        /// contracts load while Any runs and loading stops at the first mismatch. Example: slips on
        /// contracts 3 and 5 of one bank pass for a target contract of the same bank.
        /// </summary>
        public void CheckIfSameBank(List<BillOfExchange> boes, int contractId)
        {
            IEnumerable<ContractsBanks.ContractBank> oldContractBanks = boes.GroupBy(c => c.ContractBank).Select(d => DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(d.Key));

            var newContractBank = DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(contractId, "Contrato");

            if (oldContractBanks.Any(c => c.BankKey != newContractBank.BankKey))
                throw new Exception("Alteração permitida somente para contrato do mesmo banco");
        }

        /// <summary>
        /// The two statuses passed are the allowed ones, and any slip with a third status makes the
        /// method throw. An empty list passes.
        /// </summary>
        public void CheckBoeStatusNot(List<BillOfExchange> boes, BoeStatusEnum gerado, BoeStatusEnum confirmado)
        {
            var boeInvalid = boes.Any(c => c.Status != gerado && c.Status != confirmado);
            if (boeInvalid)
                throw new Exception("Alteração permitida somente para boleto com [Status] de Gerado e Confirmado.");
        }

        /// <summary>
        /// Moves slips to another contract in a fixed order: the bank check runs first, then the
        /// status check (only Generated or Confirmed may move). Each slip then gets the new
        /// contract id and is marked modified before one SaveLines call. A failed check throws
        /// before any slip is touched.
        /// </summary>
        public void UpdateContractBank(List<BillOfExchange> boes, int contractId)
        {
            CheckIfSameBank(boes, contractId);

            CheckBoeStatusNot(boes, BoeStatusEnum.Generated, BoeStatusEnum.Confirmed);

            foreach (var boe in boes)
            {
                boe.ContractBank = contractId;
                boe.SetModifyState();
            }

            var dataDataObject = DbMeldeVel.CreateObject<BillOfExchange>();
            dataDataObject.SaveLines(boes);
        }


        /// <summary>
        /// Atualiza o Status de um grupo de boes.
        /// </summary>
        /// <param name="pBoes"></param>
        /// <param name="pStatusId"></param>
        public void UpdateBoeMode(List<BillOfExchange> pBoes, BoeStatus pStatusId)
        {
            // Writes pStatusId.ID into Status on every slip, as its summary says, and saves the
            // list in one SaveLines call with no status checks.
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            pBoes.ForEach(b => b.Status = pStatusId.ID);
            pBoes.SetState(eState.Modified);
            boe.SaveLines(pBoes);
        }

        /// <summary>
        /// Atualiza a Situação de um grupo de boes.
        /// </summary>
        /// <param name="pBoes"></param>
        /// <param name="pSituationId"></param>
        public void UpdateBoeSituation(List<BillOfExchange> pBoes, int pSituationId, bool byHand = false)
        {
            // Stores the situation id and the byHand flag on every slip, then saves the list in
            // one SaveLines call. Because byHand defaults to false, a caller that omits it clears
            // SituationByHand.
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            pBoes.ForEach(b =>
                                    {
                                        b.Situation = pSituationId;
                                        b.SituationByHand = byHand;
                                    });
            pBoes.SetState(eState.Modified);
            boe.SaveLines(pBoes);
        }

        /// <summary>
        /// Returns true as soon as one document resolves to a contract with discount enabled in
        /// ByHand mode, so the caller knows it must supply a discount before creating slips.
        /// Documents with no eligible installments are skipped. An empty list, or a list with no
        /// qualifying document, gives false.
        /// </summary>
        public bool AnyDiscountByHand(List<DocOrInstallment> boeTypeAndIds, string pCompanyDb, int contratoId = 0)
        {
            foreach (var boeTypeAndId in boeTypeAndIds)
            {
                // GetDocument also fills the installments that GetInstallments filters below. The
                // company is found from the database name and the document's branch (BPLId), and
                // GetCompanyByOrThrow throws when none matches.
                var doc = GetDocument(pCompanyDb, boeTypeAndId.BoeDocTypeEnum, boeTypeAndId.DocEntry);
                var company = Companies.CompanyLocal.GetCompanyByOrThrow(pCompanyDb, doc.BPLId);

                ContractsBanks.ContractBank contractBank = null;
                // Without a contract id, the document's own payment method is kept, or a default
                // is fetched through GetDefultPayMethod, which can throw when none is configured.
                if (contratoId == 0)
                {
                    SetPayMethod(company, doc);
                }
                else
                {
                    // With a contract id, that contract decides the final test. Its payment method
                    // fills an empty document method, so GetInstallments and IsBoeRequired see a
                    // code.
                    contractBank = _boeHelper.GetContractBank(contratoId);
                    if (string.IsNullOrEmpty(doc.PeyMethod))
                        doc.PeyMethod = contractBank.PayMethCode;
                }


                // Passing exceptionByPayMethod true also sets the shared flag, so an empty method
                // inside IsBoeRequired does not short-circuit to "required".
                var installments = GetInstallments(company, doc, exceptionByPayMethod: true).ToList();
                if (installments.IsEmpty()) continue;

                var payMethod = doc.PeyMethod;

                // When the per-installment payment method setting is on, the first filtered
                // installment whose U_IB_FormaPgto holds a value overrides the document method.
                // Example: installments holding null, "BOL" and "DEP" give "BOL".
                if (_setting.ConsiderarFormaPagamentoDaParcela)
                {
                    var formaPagamentoParcela = installments.Where(x => x.Collumns[UserFieldNameFormaPgto].Value != null)
                        .ToList();
                    if (formaPagamentoParcela.Any())
                        payMethod = formaPagamentoParcela.First().Collumns[UserFieldNameFormaPgto]?
                                .Value?.ToString() ?? payMethod;
                }


                // The contract is looked up from the company id and the payment method only when
                // no contract id was given.
                if (contractBank == null)
                    contractBank = _boeHelper.GetContractBank(company.Id, payMethod, true);

                // Any single qualifying document decides the answer, and later documents in the
                // list are not loaded.
                if (contractBank.DiscountBoeEnabled && contractBank.DiscountBoeModeEnum.ByHand())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same document, payment-method and contract resolution as AnyDiscountByHand.
        /// Only the final test differs, and it looks at the interest settings.
        /// </summary>
        public bool AnyInterestByHand(List<DocOrInstallment> boeTypeAndIds, string pCompanyDb, int contratoId = 0)
        {
            foreach (var boeTypeAndId in boeTypeAndIds)
            {
                var doc = GetDocument(pCompanyDb, boeTypeAndId.BoeDocTypeEnum, boeTypeAndId.DocEntry);
                var company = Companies.CompanyLocal.GetCompanyByOrThrow(pCompanyDb, doc.BPLId);

                ContractsBanks.ContractBank contractBank = null;
                if (contratoId == 0)
                {
                    SetPayMethod(company, doc);
                }
                else
                {
                    contractBank = _boeHelper.GetContractBank(contratoId);
                    if (string.IsNullOrEmpty(doc.PeyMethod))
                        doc.PeyMethod = contractBank.PayMethCode;
                }


                var installments = GetInstallments(company, doc, exceptionByPayMethod: true).ToList();
                if (installments.IsEmpty()) continue;

                var payMethod = doc.PeyMethod;

                if (_setting.ConsiderarFormaPagamentoDaParcela)
                {
                    var formaPagamentoParcela = installments.Where(x => x.Collumns[UserFieldNameFormaPgto].Value != null)
                        .ToList();
                    if (formaPagamentoParcela.Any())
                        payMethod = formaPagamentoParcela.First().Collumns[UserFieldNameFormaPgto]?
                                .Value?.ToString() ?? payMethod;
                }


                if (contractBank == null)
                    contractBank = _boeHelper.GetContractBank(company.Id, payMethod, true);

                // A contract qualifies when interest is enabled and the interest mode is
                // WhenCreate. In that mode GetInterestAndFinePercent takes the fine and interest
                // percents from the caller.
                if (contractBank.InterestBoeEnabled && contractBank.InterestBoeModeEnum.WhenCreate())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same resolution a third time. The final test asks whether the caller must
        /// supply the due date for late slips.
        /// </summary>
        public bool AnyDueDateByHand(List<DocOrInstallment> boeTypeAndIds, string pCompanyDb, int contratoId = 0)
        {
            foreach (var boeTypeAndId in boeTypeAndIds)
            {
                var doc = GetDocument(pCompanyDb, boeTypeAndId.BoeDocTypeEnum, boeTypeAndId.DocEntry);
                var company = Companies.CompanyLocal.GetCompanyByOrThrow(pCompanyDb, doc.BPLId);

                ContractsBanks.ContractBank contractBank = null;
                if (contratoId == 0)
                {
                    SetPayMethod(company, doc);
                }
                else
                {
                    contractBank = _boeHelper.GetContractBank(contratoId);
                    if (string.IsNullOrEmpty(doc.PeyMethod))
                        doc.PeyMethod = contractBank.PayMethCode;
                }


                var installments = GetInstallments(company, doc, exceptionByPayMethod: true).ToList();
                if (installments.IsEmpty()) continue;

                var payMethod = doc.PeyMethod;

                if (_setting.ConsiderarFormaPagamentoDaParcela)
                {
                    var formaPagamentoParcela = installments.Where(x => x.Collumns[UserFieldNameFormaPgto].Value != null)
                        .ToList();
                    if (formaPagamentoParcela.Any())
                        payMethod = formaPagamentoParcela.First().Collumns[UserFieldNameFormaPgto]?
                                .Value?.ToString() ?? payMethod;
                }


                if (contractBank == null)
                    contractBank = _boeHelper.GetContractBank(company.Id, payMethod, true);

                // A contract qualifies when InterestBoeEnabled holds and the due-date mode is
                // WhenCreate. In that mode GetNewDueDate and SetNewDueDateBoe use the caller's
                // dueDate.
                if (contractBank.InterestBoeEnabled && contractBank.DueDateBoeModeEnum.WhenCreate())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// obtem a forma de pagamento do documento, caso o documento seja nulo, obtem do parametro do usuarios/ empresa caso o mesmo não exista,
        /// o sistema joga excessão
        /// </summary>
        /// <param name="pCompany"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        private string GetDefultPayMethod(Companies.CompanyLocal pCompany, Document doc)
        {
            // Service calls read the payment method from the company record and throw
            // NotSetPayMethodException when it is empty and ExceptionByPayMethod is set. With the
            // flag cleared, the possibly empty code is returned. Null-conditional access lets a
            // null company reach this point.
            if (CallByService)
            {
                if (string.IsNullOrEmpty(pCompany?.PayMethodCod) && ExceptionByPayMethod)
                {
                    throw new Servico.Exceptions.NotSetPayMethodException(
                        $"Não foi configurado o Meio de Pagamento nos parametros da empresa [{pCompany?.CompanyDb}] para geração dos boletos do documento Numero [{doc.Serial}], Tipo [{doc.ObjType.To<BoeDocTypeEnum>().FromBoeDocTypeEnumToString()}]");
                }

                return pCompany?.PayMethodCod;
            }

            // Interactive calls read per-company parameters keyed by the connection's user name.
            var parameter = DbMeldeVel.CreateObject<Parameters.Parameter>();
            // A missing print-center parameter throws only when AllowSelectContractToBoe is off.
            // Otherwise the code goes on to the payment-method lookup, which has its own check.
            if (!parameter.GetByCompany(pCompany.Id, Connection.Instance.ConnectionParameter.UserName) && !_setting.AllowSelectContractToBoe)
                throw new Exception($"Não encontrado parametros configurados no centro de impressão para a conexão da empresa atual [{pCompany.Id} - {pCompany.CompanyName}].");

            // Null-conditional access covers both a missing parameter object and an empty code.
            // Either case throws below, so this path returns a non-empty code or does not return
            // at all.
            var billOfExchangeParameter = DbMeldeVel.CreateObject<Parameters.ParameterBillOfExchange>().GetPayMethodCode(pCompany.Id, Connection.Instance.ConnectionParameter.UserName);
            if (string.IsNullOrEmpty(billOfExchangeParameter?.PayMethodCod))
                throw new Exception($"Não encontrado Forma de Pagamento padrão para a empresa atual [{pCompany.Id} - {pCompany.CompanyName}].");

            return billOfExchangeParameter.PayMethodCod;
        }

        /// <summary>
        /// Decides whether an installment needs a slip. A document total of zero or less never
        /// does. With ExceptionByPayMethod cleared and no method, it always does. Otherwise it does
        /// when the payment method has CllctAutor Yes or the partner's CollecAuth is No.
        /// </summary>
        private bool IsBoeRequired(Document pDoc, Installment installment)
        {
            if (pDoc.DocTotal <= 0) return false;

            var payMethodCode = pDoc.PeyMethod;
            // The installment's U_IB_FormaPgto, when set, replaces the document method for this
            // decision only.
            if (_setting.ConsiderarFormaPagamentoDaParcela)
            {
                payMethodCode = installment.Collumns[UserFieldNameFormaPgto].Value?.ToString() ?? payMethodCode;
            }

            // In service mode an empty method is filled from the company parameters through
            // SetPayMethod. That call writes the method into the shared document and may throw
            // NotSetPayMethodException. The company is found by database name and branch.
            if (CallByService && string.IsNullOrEmpty(payMethodCode))
            {
                var company = DbMeldeVel.GetAll<Companies.CompanyLocal>().FirstOrDefault(f => f.CompanyDb == pDoc.DBName && f.BPLId == pDoc.BPLId);
                SetPayMethod(company, pDoc);
                payMethodCode = pDoc.PeyMethod;
            }

            // With ExceptionByPayMethod cleared, an installment with no payment method counts as
            // needing a slip, and no payment-method or partner lookup takes place.
            if (!ExceptionByPayMethod && string.IsNullOrEmpty(payMethodCode)) return true;

            var payMethod = B1Helper.GetPayMethod(payMethodCode, pDoc.DBName);
            var partner = B1Helper.GetBusinessPartner(pDoc.CardCode, pDoc.DBName);

            // Example: a method with CllctAutor Yes gives true whatever the partner says. A method
            // with No, combined with a partner whose CollecAuth is Yes, gives false.
            return (payMethod.CllctAutor == eYesNo.Yes  || partner.CollecAuth == eYesNo.No);
        }

        /// <summary>
        /// Creates and saves one slip per eligible installment of one document. The contract comes
        /// from contractId when one is given, otherwise from the company and the document's payment
        /// method. With per-installment payment methods on, each installment may switch contract.
        /// The one-time checks (authorization, partner credit, NFS-e requirement) run on the first
        /// installment, against the contract chosen for it.
        /// </summary>
        private IEnumerable<BillOfExchange> CreateByDoc(BoeDocTypeEnum pDocType, string pCompanyDb, int pDocEntry, int pInstallmentId = 0, decimal discountBoe = 0,
            decimal interestFineBoe = 0, decimal defaultInterestBoe = 0, DateTime dueDate = new DateTime(), int contractId = 0)
        {
            var doc = GetDocument(pCompanyDb, pDocType, pDocEntry);
            var company = Companies.CompanyLocal.GetCompanyByOrThrow(pCompanyDb, doc.BPLId);

            ContractsBanks.ContractBank contractBank;
            if (contractId != 0)
            {
                // When a contract id is given, its payment method replaces the document's method
                // even when the document already had one.
                contractBank = DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(contractId, "Contrato");
                doc.PeyMethod = contractBank.PayMethCode;
            }
            else
            {
                SetPayMethod(company, doc);
                // The third argument is the negation of the per-installment payment method
                // setting, passed to the helper as it stands.
                contractBank = _boeHelper.GetContractBank(company.Id, doc.PeyMethod, !_setting.ConsiderarFormaPagamentoDaParcela);
            }


            var installments = GetInstallments(company, doc, pInstallmentId).ToList();
            // An empty installment list throws BoeAlreadyGeneratedException unless Parameter has
            // PrintDanfe set. In that case the method returns an empty list and saves nothing.
            if (installments.IsEmpty() && (Parameter == null || !Parameter.PrintDanfe))
                throw new Servico.Exceptions.BoeAlreadyGeneratedException("Não há necessidade de criar boletos para esse documento, ou todos os boletos já foram gerados, " +
                                          "Serial do Doc. : [{0}]".Fmt(doc.Serial));

            var boes = new List<BillOfExchange>();
            // The partner record supplies the state (State1) stored in each slip's Uf.
            var partner = B1Helper.GetBusinessPartner(doc.CardCode, company.CompanyDb);

            // Serves as a once-only switch. The validations below run for the first installment
            // only, because the counter is incremented to 1 and is not reset inside the loop.
            int flagThrow = 0;
            // The NFS-e number is fetched once per document and shared by all of its slips. It is
            // empty unless the company uses NFS-e and the document model is an NFS-e model.
            var numero_NFSe = GetNumeroNfseByDocument(doc, company);
            foreach (var installment in installments)
            {
                var boe = DbMeldeVel.CreateObject<BillOfExchange>();

                // An installment with its own U_IB_FormaPgto gets the contract for that method.
                // Otherwise the current contract stays, which may be the one picked for an earlier
                // installment.
                if (_setting.ConsiderarFormaPagamentoDaParcela)
                {
                    contractBank = GetContractByInstallPeyMethod(company, installment, contractBank);
                }

                if (flagThrow == 0)
                {
                    // The document's authorization status is checked only for interactive calls.
                    if (!CallByService)
                    {
                        ValidateDocStatusByGenereateBoe(doc, company);
                    }

                    // Throws when the contract enables the credit check and PartnerHasCredit finds
                    // open credit entries for the partner.
                    CheckIfPartnerHasCredit(company, doc, contractBank);

                    // Contracts flagged for the custom remittance that carries slip and NFS-e data
                    // accept only documents with an NFS-e model.
                    if (contractBank.GenerateRemitanceWithMessagesByItauBoeNfse)
                    {
                        ThrowIfDocIsNotNfSe(contractBank, doc, company);
                    }

                    flagThrow++;
                }

                // Trim plus the null fallback keeps NumeroNfse a non-null string even when the
                // process row held a null number.
                boe.NumeroNfse = numero_NFSe?.Trim() ?? ""; 
                boe.DocEntry = installment.DocEntry;
                boe.CardCode = doc.CardCode;
                boe.CardName = doc.CardName;
                boe.Uf = partner.State1;
                boe.Project = doc.Project;
                boe.ContractBank = contractBank.ID;
                // The contract's payment method wins, and the document's method is used only when
                // the contract has none.
                boe.PayMethodCod = contractBank.PayMethCode ?? doc.PeyMethod;
                // The slip's DocDate comes from the document's TaxDate here, while the preview
                // path uses DocDate.
                boe.DocDate = doc.TaxDate;
                boe.Document = doc.Serial.ToString(System.Globalization.CultureInfo.InvariantCulture);
                boe.InstallmentID = installment.InstlmntID;
                boe.DocType = (BoeDocTypeEnum)doc.ObjType.To<int>();
                if (contractBank.BoeWithInvoiceComments) boe.Comments = doc.Comments;
                boe.DueDate = installment.DueDate;
                boe.CompanyID = company.Id;
                boe.BoeCurrency = doc.DocCur;
                // WithholdingTaxLine is computed in local currency even when the slip value below
                // is computed in foreign currency.
                boe.WithholdingTaxLine = GetWtSum(doc, installment);
                var defaultCurrency = B1Helper.GetAdministration(company.CompanyDb).MainCurncy;
                // The slip is in foreign currency only when the contract allows it and the
                // document currency differs from the company's main currency.
                boe.IsForeignCurrency = contractBank.GenerateBoeForeignCurrency && boe.BoeCurrency != defaultCurrency;

                // ValueDocument and InstallmentValue start out equal, as the open installment
                // amount net of the paid amount and prorated withholding.
                // SetInterestAndFineIfExists may later raise ValueDocument alone.
                boe.ValueDocument = boe.InstallmentValue = GetInstallmentValue(doc, installment, boe.IsForeignCurrency);

                // Interest and discount exclude each other. A late slip that gets fine and
                // interest gets no discount, and its ValueDiscount keeps its initial value.
                if (!SetInterestAndFineIfExists(boe, contractBank, doc, installment, interestFineBoe, defaultInterestBoe, dueDate))
                {
                    // The discount is a percent of the value, and the percent is divided by 100
                    // before multiplying. Example: ValueDocument 1000.00 with 2.5 percent gives
                    // Math.Round(1000 * 0.025, 2) = 25.00.
                    boe.ValueDiscount = Math.Round(boe.ValueDocument * (
                        GetDiscountPercent(contractBank, doc, installment, discountBoe) /
                        100), 2);
                }


                // Add validates, generates and saves this slip before the next installment is
                // built, and the slip also goes into the returned list.
                Add(boe);
                boes.Add(boe);
            }

            return boes;
        }

        /// <summary>
        /// Returns the contract for the installment's own U_IB_FormaPgto, or the given contract
        /// unchanged when that field is empty.
        /// </summary>
        private ContractsBanks.ContractBank GetContractByInstallPeyMethod(Companies.CompanyLocal pCompany, Installment installment,
            ContractsBanks.ContractBank pBankContract)
        {
            var payMethodCode = installment.Collumns[UserFieldNameFormaPgto].GetString();
            if (string.IsNullOrEmpty(payMethodCode)) return pBankContract;

            var contractBank = _boeHelper.GetContractBank(pCompany.Id, payMethodCode, true);
            return contractBank;
        }

        /// <summary>
        /// Loads the document model, upper-cases its code and throws unless the code appears in
        /// ProcessHelper.ModelNfse. The message names the contract, the document type, DocEntry and
        /// the company.
        /// </summary>
        private void ThrowIfDocIsNotNfSe(ContractsBanks.ContractBank contract, Document doc, Companies.CompanyLocal pCompany)
        {
            var docModel = new DocumentModel(pCompany.CompanyDb);
            docModel.GetByKey(doc.Model.To<int>());
            var modelCode = docModel.NfmCode.ToUpper();

            bool isNfse = Servico.ProcessHelper.ModelNfse.Contains(modelCode);

            if (!isNfse)
                throw new Exception($"O contrato [{contract.ID}-{contract.Description}] esta configurado para: \"Gerar remessa customizada com informações do boleto e da NFSe para o Banco Itaú\". " +
                                    $"Esse documento [DocType: {doc.ObjType.To<BoeDocTypeEnum>().FromBoeDocTypeEnumToString()}, DocEntry: {doc.DocEntry}, CompanyId: {pCompany.Id} ] não é do tipo NFSe.");
        }

        /// <summary>
        /// Blocks slip creation for fiscal documents without a valid authorization. It reads the
        /// first row of the NF-e or NFS-e process data and requires StatusNfe to be 4 or 24 with
        /// IsCanceled false. A missing row also throws.
        /// </summary>
        private static void ValidateDocStatusByGenereateBoe(Document doc, Companies.CompanyLocal pCompany)
        {
            // && binds tighter than ||, so the method returns early when the company does not
            // demand authorized notes, or when it uses neither NF-e nor NFS-e.
            if (!pCompany.GenerateBoeForAutorizedNote || !pCompany.UseTaxNfe && !pCompany.UseTaxNfse) return;

            var docModel = new DocumentModel(pCompany.CompanyDb);
            docModel.GetByKey(doc.Model.To<int>());

            var modelCode = docModel.NfmCode.ToUpper();

            // Models outside both the NFS-e and NF-e lists need no check.
            bool isNfse = Servico.ProcessHelper.ModelNfse.Contains(modelCode) || Servico.ProcessHelper.ModelNfe.Contains(modelCode);
            if (!isNfse) return;

            // This label is used only in the error messages.
            var partnerDocType = Servico.ProcessHelper.ModelNfse.Contains(modelCode) ? "NFS-E" : "NF-E";

            var dataTableNfeNfse = Servico.ProcessHelper.GetDataTableNfeNfseProcess(pCompany, doc.DocEntry, doc.ObjType.To<int>(), modelCode);

            if (dataTableNfeNfse.Rows.Count == 0)
            {
                throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {partnerDocType} de [DocEntry:{doc.DocEntry}]");
            }

            var statusNumber = dataTableNfeNfse.Rows[0].Field<int>("StatusNfe");
            // IsCanceled comes back as an integer when IsHana is true and as a boolean otherwise,
            // so it is read with the matching type for each database.
            var isCanceled = Connection.Instance.IsHana ? dataTableNfeNfse.Rows[0].Field<int>("IsCanceled").To<bool>() : dataTableNfeNfse.Rows[0].Field<bool>("IsCanceled");

            // The single | evaluates both sides. Example: a row with status 4 that is canceled
            // still throws.
            if ((statusNumber != 4 && statusNumber != 24) | isCanceled)
            {
                throw new Exception($"Geração de boleto não autorizada para o Documento {partnerDocType} de [DocEntry:{doc.DocEntry}] por que não há uma chave de acesso válida com status Autorizada");
            }
        }

        /// <summary>
        /// Returns the NFS-e serial for the document. It returns an empty string when the company
        /// does not use NFS-e, when the model is not an NFS-e model, or when no process row exists.
        /// </summary>
        private static string GetNumeroNfseByDocument(Document doc, Companies.CompanyLocal pCompany)
        {
            if (!pCompany.UseTaxNfse) return string.Empty;

            var docModel = new DocumentModel(pCompany.CompanyDb);
            docModel.GetByKey(doc.Model.To<int>());
            var modelCode = docModel.NfmCode.ToUpper();

            bool isNfse = Servico.ProcessHelper.ModelNfse.Contains(modelCode);
            if (!isNfse) return string.Empty;

            var dataTableNfeNfse = Servico.ProcessHelper.GetDataTableNfeNfseProcess(pCompany, doc.DocEntry, doc.ObjType.To<int>(), modelCode);
            var numero_NFSe = "";

            if (dataTableNfeNfse.Rows.Count > 0)
            {
                // Field<string> yields null for a database null, so callers apply ?.Trim() ?? "".
                numero_NFSe = dataTableNfeNfse.Rows[0].Field<string>("SerialNfSe");
            }

            return numero_NFSe; 
        }

        /// <summary>
        /// Adds a fine and daily interest to a late slip and moves its due date. It returns false,
        /// touching nothing, when interest is disabled or GetDaysOfLate reports zero or fewer days.
        /// A true result means ValueDocument and DueDate changed, and the caller then skips the
        /// discount.
        /// </summary>
        private bool SetInterestAndFineIfExists(BillOfExchange boe, ContractsBanks.ContractBank contract,
            Document doc, Installment installment, decimal interestFineBoe, decimal defaultInterestBoe, DateTime dueDateBoe)
        {
            if (!contract.InterestBoeEnabled) return false;

            var newDueDate = GetNewDueDate(contract, doc, installment, dueDateBoe);
            int daysOfLate = boe.GetDaysOfLate(newDueDate);
            if (daysOfLate <= 0) return false;

            var percents = GetInterestAndFinePercent(contract, doc, installment, interestFineBoe, defaultInterestBoe);

            decimal fine = percents.Item1;
            decimal interest = percents.Item2;
            var valueFine = GetValueByPercent(boe.ValueDocument, fine);
            // The fine applies once and the interest applies per day, with the daily amount
            // rounded before multiplying. Example: 1000.00 with fine 2 and interest 0.033 over 10
            // days gives 20.00 + 0.33 * 10 = 23.30, so ValueDocument becomes 1023.30.
            var valueInterest = GetValueByPercent(boe.ValueDocument, interest) * daysOfLate;
            boe.ValueDocument += valueFine + valueInterest;

            // The due date changes only after the lateness has been measured against newDueDate.
            SetNewDueDateBoe(boe, contract, doc, installment, dueDateBoe);

            return true;
        }

        /// <summary>
        /// Uses the same mode choice as GetNewDueDate: the server date, the installment's user date
        /// field, or the caller's date. Unlike GetNewDueDate, it leaves DueDate unchanged when the
        /// user field is null, and it does nothing for the other modes.
        /// </summary>
        private void SetNewDueDateBoe(BillOfExchange boe, ContractsBanks.ContractBank contract, Document doc,
            Installment installment, DateTime dueDateBoe)
        {
            ContractsBanks.DueDateInterestBoeModeEnum dueDateModeEnum = contract.DueDateBoeModeEnum;

            if (dueDateModeEnum.IsDateOfCreateBoe())
            {
                boe.DueDate = DataBaseAdapter.GetServerDate();
            }
            else if (dueDateModeEnum.IsInstallField())
            {
                var newDueDate = GetDocUserDateField(doc.DBName, DocumentObjectType.GetTableNameSufix(installment.ObjType) + "6",
                    contract.InstallmentInterestBoeField, doc.DocEntry, installment.InstlmntID);

                if (newDueDate.HasValue) boe.DueDate = newDueDate.Value;
            }
            else if (dueDateModeEnum.WhenCreate())
            {
                boe.DueDate = dueDateBoe;

            }
        }

        /// <summary>
        /// Returns the percent of the value, rounded to cents with Math.Round's default rounding.
        /// Example: 1234.56 at 2 percent gives 24.6912, which is stored as 24.69.
        /// </summary>
        private decimal GetValueByPercent(decimal value, decimal percent)
        {
            return Math.Round(value * percent / 100, 2);
        }

        /// <summary>
        /// Picks the target due date of a late slip by due-date mode: the server date for
        /// date-of-creation, the installment's user date field, or the caller's date for
        /// WhenCreate. Any other mode returns default(DateTime).
        /// </summary>
        private DateTime GetNewDueDate(ContractsBanks.ContractBank contract, Document doc, Installment installment,
            DateTime dueDate)
        {
            ContractsBanks.DueDateInterestBoeModeEnum dueDateModeEnum = contract.DueDateBoeModeEnum;

            if (dueDateModeEnum.IsDateOfCreateBoe())
            {
                return DataBaseAdapter.GetServerDate();
            }
            else if (dueDateModeEnum.IsInstallField())
            {
                var newDueDate = GetDocUserDateField(doc.DBName, DocumentObjectType.GetTableNameSufix(installment.ObjType) + "6",
                    contract.InstallmentInterestBoeField, doc.DocEntry, installment.InstlmntID);

                // A null user date falls back to the installment's due date only when the contract
                // allows it. Otherwise the null check below throws, naming the field.
                if (!newDueDate.HasValue && contract.UseDueDateIfUserFieldIsNull)
                {
                    return installment.DueDate;
                }

                // A user date earlier than the installment's due date is rejected. A null date
                // makes this lifted comparison false and goes on to the null check.
                if (newDueDate < installment.DueDate)
                {
                    throw new Exception("A data de vencimento informada no campo de usuário não pode ser anterior a data da parcela!");
                }

                if (!newDueDate.HasValue)
                {
                    var message = "O valor do campo [" + contract.InstallmentInterestBoeField + "] está nulo.";
                    throw new Exception(message);
                }

                return newDueDate.Value;
            }
            else if (dueDateModeEnum.WhenCreate())
            {
                return dueDate;
            }
            else
            {
                //None ou default
                return new DateTime();
            }
        }

        /// <summary>
        /// Reads one date user field from a document or installment table, filtered by DocEntry and
        /// also by InstlmntID when one is given. An empty value returns null. Any failure,
        /// including the absence of a matching row, is rethrown with the field and table names and
        /// keeps the original as the inner exception.
        /// </summary>
        private DateTime? GetDocUserDateField(string companyDb, string tableName, string fieldName, int docEntry,
            int instalmentId = 0)
        {
            var table = new TableQuery()
            {
                DbName = companyDb,
                TableName = tableName
            };

            try
            {

                table.Fields.Add(new TableAdapterField(fieldName, fieldName, DbType.Date));

                var whereCollection = new WhereCollection();
                // An instalmentId of 0 filters by DocEntry alone, for header tables; otherwise
                // both keys select one installment row.
                if (instalmentId == 0)
                {
                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.DocEntry,
                                                        Installment.FieldsName.DocEntry,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                docEntry));
                }
                else
                {
                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.DocEntry,
                                                        Installment.FieldsName.DocEntry,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                docEntry));

                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.InstlmntID,
                                                        Installment.FieldsName.InstlmntID,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                instalmentId));
                }

                table.Wheres.Add(whereCollection);

                var defaultAdapter = new TableAdapter(companyDb, tableName);

                var dataTable = defaultAdapter.GetData(table);

                // Takes the first column of the first row. DBNull converts to an empty string,
                // which gives the null result.
                string result = dataTable.Rows[0][0].ToString();
                if (string.IsNullOrEmpty(result))
                    return null;

                return result.To<DateTime>();
            }
            catch (Exception ex)
            {
                var message = "Não foi possível capturar o campo [" + fieldName +
                              "] do documento" + "\n" +
                              "query : [" + table.TableName + "]" + "\n" +
                              "Erro : [" + ex.Message + "] ";
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// Returns the (fine, interest) percents chosen by the interest mode. None gives zeros and
        /// WhenCreate gives the caller's values. IsContract takes both from the contract, the
        /// partner and payment-term modes take the contract's fine with the partner's or payment
        /// term's rate, and the two field modes read user fields. Any unmatched mode gives zeros.
        /// </summary>
        private Tuple<decimal, decimal> GetInterestAndFinePercent(ContractsBanks.ContractBank contract, Document doc,
            Installment installment, decimal interestFineBoe, decimal defaultInterestBoe)
        {
            ContractsBanks.InterestBoeModeEnum interestModeEnum = contract.InterestBoeModeEnum;
            if (interestModeEnum.IsNone()) return new Tuple<decimal, decimal>(0, 0);
            if (interestModeEnum.WhenCreate()) return new Tuple<decimal, decimal>(interestFineBoe, defaultInterestBoe);
            if (interestModeEnum.IsContract()) return new Tuple<decimal, decimal>(contract.Fine, contract.Interest);
            if (interestModeEnum.IsFromPartner())
            {
                var partner = B1Helper.GetBusinessPartner(doc.CardCode, doc.DBName);
                return new Tuple<decimal, decimal>(contract.Fine, partner.IntrstRate);
            }
            if (interestModeEnum.IsPayTerm())
            {
                var payTerm = B1Helper.GetPaymentTerm(doc.GroupNum, doc.DBName);
                return new Tuple<decimal, decimal>(contract.Fine, payTerm.LatePyChrg);
            }
            if (interestModeEnum.IsFromDocumentField())
            {
                // Header user fields are read by DocEntry alone (installment id 0).
                var interest = GetDocUserField(doc.DBName, doc.TableName, contract.DefaultInterestBoeField, doc.DocEntry, 0);
                var fine = GetDocUserField(doc.DBName, doc.TableName, contract.InterestFineBoeField, doc.DocEntry, 0);

                return new Tuple<decimal, decimal>(fine, interest);
            }
            if (interestModeEnum.IsFromInsatellmentField())
            {
                // The installment table name is the object type's table suffix plus "6", the same
                // pattern used for the discount and due-date fields.
                var instTableName = DocumentObjectType.GetTableNameSufix(installment.ObjType) + "6";
                var fine = GetDocUserField(doc.DBName, instTableName, contract.InterestFineBoeField, doc.DocEntry, installment.InstlmntID);
                var interest = GetDocUserField(doc.DBName, instTableName, contract.DefaultInterestBoeField, doc.DocEntry, installment.InstlmntID);

                return new Tuple<decimal, decimal>(fine, interest);
            }

            return new Tuple<decimal, decimal>(0, 0);
        }

        /// <summary>
        /// Does nothing unless the contract enables the check. Otherwise any open credit for the
        /// partner stops creation with an exception naming the partner's code and name.
        /// </summary>
        private void CheckIfPartnerHasCredit(Companies.CompanyLocal company, Document doc, ContractsBanks.ContractBank contract)
        {
            if (!contract.CheckIfPartnerHasCredit) return;
            if (PartnerHasCredit(doc.CardCode, company.CompanyDb))
            {
                throw new Exception(("O parceiro de negócio [{0}:{1}] possui " +
                                    "crédito, não foi possível gerar boleto.").Fmt(doc.CardCode, doc.CardName));
            }
        }

        /// <summary>
        /// Picks the discount percent by discount mode: the caller's value for ByHand, the contract
        /// percent for IsFixed, the partner's discount, the payment term's volume discount, or a
        /// document or installment user field. A disabled discount, None, or an unmatched mode
        /// gives 0.
        /// </summary>
        private decimal GetDiscountPercent(ContractsBanks.ContractBank contract, Document doc,
            Installment installment, decimal discountBoe)
        {
            if (!contract.DiscountBoeEnabled)
                return 0;

            ContractsBanks.DiscountBoeModeEnum discountModeEnum = contract.DiscountBoeModeEnum;

            if (contract.DiscountBoeEnabled && !discountModeEnum.IsNone())
            {
                if (discountModeEnum.ByHand()) return discountBoe;
                if (discountModeEnum.IsFixed()) return contract.DiscountBoePerc;
                if (discountModeEnum.IsFromPartner())
                {
                    var partner = B1Helper.GetBusinessPartner(doc.CardCode, doc.DBName);
                    return partner.Discount;
                }

                if (discountModeEnum.IsPayTerm())
                {
                    var payTerm = B1Helper.GetPaymentTerm(doc.GroupNum, doc.DBName);
                    return payTerm.VolumDscnt;
                }

                if (discountModeEnum.IsFromDocumentField()) return GetDocUserField(doc.DBName, doc.TableName, contract.DiscountBoeField, doc.DocEntry, 0);
                if (discountModeEnum.IsFromInsatellmentField())
                    return GetDocUserField(doc.DBName, DocumentObjectType.GetTableNameSufix(installment.ObjType) + "6",
                        contract.DiscountBoeField, doc.DocEntry, installment.InstlmntID);
            }

            return 0.0m;
        }

        /// <summary>
        /// Reads one numeric user field with the same query shape as GetDocUserDateField. When no
        /// row matches, the result stays an empty string before the decimal conversion. Failures
        /// are rethrown with the field and table names.
        /// </summary>
        internal decimal GetDocUserField(string companyDb, string tableName, string fieldName, int docEntry,
            int instalmentId = 0)
        {
            var table = new TableQuery()
            {
                DbName = companyDb,
                TableName = tableName
            };

            try
            {

                table.Fields.Add(new TableAdapterField(fieldName, fieldName, DbType.Date));

                var whereCollection = new WhereCollection();
                if (instalmentId == 0)
                {
                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.DocEntry,
                                                        Installment.FieldsName.DocEntry,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                docEntry));
                }
                else
                {
                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.DocEntry,
                                                        Installment.FieldsName.DocEntry,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                docEntry));

                    whereCollection.Add(new QueryParam(new TableAdapterField(Installment.FieldsName.InstlmntID,
                                                        Installment.FieldsName.InstlmntID,
                                                        DbType.Int32),
                                                eCondition.Equal,
                                                instalmentId));
                }

                table.Wheres.Add(whereCollection);

                var defaultAdapter = new TableAdapter(companyDb, tableName);

                var dataTable = defaultAdapter.GetData(table);

                var result = string.Empty;
                if (dataTable.Rows.Count > 0)
                    result = dataTable.Rows[0][0].ToString();

                return result.To<decimal>();
            }
            catch (Exception ex)
            {
                var message = "Não foi possível capturar o campo [" + fieldName +
                              "] do documento da query : [" + table.TableName + "]";
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// Example: InsTotal 600.00, PaidToDate 0 and a withholding share of 18.00 give 582.00.
        /// GetInstallments requires this local-currency value to be above zero.
        /// </summary>
        private decimal GetInstallmentValue(Document doc, Installment installment, bool isFc = false)
        {
            // The open value is the installment total minus the amount paid minus prorated
            // withholding, in foreign or local currency. GetWtSum is called in the same currency
            // as the open value.
            return isFc ? Math.Round(installment.InsTotalFC - installment.PaidFC - GetWtSum(doc, installment, true), 2) :
                            Math.Round(installment.InsTotal - installment.PaidToDate - GetWtSum(doc, installment), 2);
        }

        /// <summary>
        /// Prorates the document's withholding-tax total to one installment by the installment's
        /// open share of the document total. It reads withholding rows of the document's object
        /// type whose AbsEntry equals the installment's DocEntry and whose category is the vendor
        /// category string. With no rows the result is 0.
        /// </summary>
        private decimal GetWtSum(Document pDoc, Installment pInstallment, bool isFc = false)
        {
            var documentWithholdingTax = new DocumentWithholdingTax(pDoc.DBName, pDoc.ObjType);
            var tableQuery = new TableQuery(documentWithholdingTax, false);

            tableQuery.Where.Add(new QueryParam(documentWithholdingTax.Collumns[DocumentWithholdingTax.FieldsName.AbsEntry]
                , pInstallment.DocEntry));

            tableQuery.Where.Add(new QueryParam(documentWithholdingTax.Collumns[DocumentWithholdingTax.FieldsName.Category]
                , WTCategory.ToCatString(WTCategoryEnum.Vendors)));


            List<DocumentWithholdingTax> documentWithholdingTaxes = documentWithholdingTax.FillCollection<DocumentWithholdingTax>(tableQuery);

            decimal wtSum = 0;
            if (!documentWithholdingTaxes.IsEmpty())
            {
                // Computes the open installment amount as a percent of the document total, rounded
                // to two decimals before use. Example: 600 open of a 1000 total gives 60.00, and
                // withholding lines summing 30.00 give 30 * 60 / 100 = 18.00.
                var percent = isFc ? (((pInstallment.InsTotalFC - pInstallment.PaidFC) * 100) / pDoc.DocTotalFC) :
                    (((pInstallment.InsTotal - pInstallment.PaidToDate) * 100) / pDoc.DocTotal);

                // The final rounding uses AwayFromZero, so 12.345 becomes 12.35.
                wtSum = decimal.Round(documentWithholdingTaxes.Sum(c => isFc ? c.WTAmntFC : c.WTAmnt) * decimal.Round(percent, 2) / 100, 2, MidpointRounding.AwayFromZero);
            }

            return wtSum;
        }

        /// <summary>
        /// Saves one slip in a fixed order. It checks the argument and the grouped installments,
        /// rejects duplicates, builds the bank data through the contract's account, validates the
        /// due date and deduplicates the our-number. Then, inside a ConnTrans, it inserts the slip
        /// and updates the contract's next our-number. PDF generation runs after the commit.
        /// </summary>
        private void Add(BillOfExchange pBoe)
        {
            ExpHelper.CheckForArgumentNull(pBoe, "pBoe");
            CheckIfExistsInstallmentsFor(pBoe);

            // A non-canceled slip already on the same company, document, installment and type (or
            // on any installment of a grouped slip) stops creation.
            if (ExistsBoeNotCanceled(pBoe))
            {
                throw new Exception("Boleto existente para a parcela [{0}] do documento [{1}] da empresa [{2}]".Fmt(
                    pBoe.InstallmentID, pBoe.DocEntry, pBoe.CompanyID));
            }

            var contractBank = DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(pBoe.ContractBank);

            // A slip with no mode takes the contract's default mode, which then selects the
            // account.
            if (pBoe.ModeId == BoeModeEnum.None) pBoe.ModeId = contractBank.ModeId;

            var conta = _boeHelper.GetContaCorrente(contractBank, pBoe.ModeId);

            var doc = _boeHelper.GetDocumentoCobranca(contractBank, conta, pBoe);

            // DueDateNotAllowedException is turned into a message with the contract's minimum
            // days, the document serial, the installment and the due date. Other exceptions pass
            // through unchanged.
            try
            {
                _boeHelper.ValidateDueDate(pBoe.DueDate, contractBank);
            }
            catch (ContractsBanks.DueDateNotAllowedException)
            {
                throw new Exception("O vencimento do Boleto deve ser Superior a {0} dia(s) da data atual".Fmt(contractBank.MinimumDaysForDueDate) + "\n" +
                                    "Contrato : {0}-{1}.".Fmt(contractBank.ID, contractBank.Description) + "\n" +
                                    "Serial do Documento : {0} ".Fmt(pBoe.Document) + "\n" +
                                    "Parcela : {0}".Fmt(pBoe.InstallmentID) + "\n" +
                                    "Data de Vencimento do Boleto: {0}".Fmt(pBoe.DueDate.ToShortDateString()));
            }


            // LinhaDigitavel and NossoNumero are read from the document only after
            // CalcularDadosBoletos runs on the account.
            conta.CalcularDadosBoletos();

            pBoe.DigitalLine = doc.LinhaDigitavel;
            pBoe.OurNumber = doc.NossoNumero;
            // Stores who issues the slip, as the integer of the Bank or Company enum value chosen
            // by the document's BancoEmiteBoleto flag.
            pBoe.BoeGeneretedBy = doc.BancoEmiteBoleto ? BoeGeneratedbyEnum.Bank.To<int>() : BoeGeneratedbyEnum.Company.To<int>();
            // May replace the account and rebuild the slip data when the our-number already exists
            // for this contract. The returned account supplies the ProximoNossoNumero saved below.
            conta = ValidaNossoNumeroParaGeracaoBoleto(pBoe, contractBank, conta, doc);

            using (var connTrans = new Infra.BancoDeDados.Cobranca.Antigo.Factory.ConnTrans())
            {
                if (_contractService.IsSantander(conta.NumeroBanco) && _contractService.IsCnab400(contractBank.LayoutRemittance))
                {
                    // For the bank and CNAB 400 layout checked by _contractService, a next number
                    // above seven significant digits throws before anything is saved. The ulong
                    // parse drops leading zeros, so "00001234567" counts as 7 digits and passes.
                    if (conta.ProximoNossoNumero.To<ulong>().ToString().Length > 7)
                    {
                        throw new Exception("Erro: Faixa limite para Nosso Numero [" + conta.ProximoNossoNumero + "] para o banco [" + conta.NumeroBanco + " - " + conta.NomeBanco + "] no Layoute [" + contractBank.LayoutRemittance + "] atingida!");
                    }
                }

                // The status becomes Generated just before pBoe.Add(), and GetByKey is called on
                // the slip right after the insert.
                pBoe.Status = BoeStatusEnum.Generated;
                pBoe.Add();
                pBoe.GetByKey();

                // The contract's next number is the account's next number left-padded with zeros
                // to the mask length. Example: "1235" with an 8-character mask becomes "00001235".
                // SetAutoLog(false) is called before Update.
                contractBank.NextOurNumber = conta.ProximoNossoNumero.PadLeft(conta.MascaraNossoNumero.Length,
                    '0');
                contractBank.SetAutoLog(false);
                contractBank.Update();
                connTrans.Commit();
            }

            // Runs outside the ConnTrans, after the commit.
            GeneratePdfIfNeeded(pBoe, contractBank);
        }

        /// <summary>
        /// When GeneratePDFOnCreateDocument is set, it creates the company's slip folder if one is
        /// configured and missing, then asks the email service for the slip's PDF file name and
        /// passes the contract along.
        /// </summary>
        private void GeneratePdfIfNeeded(BillOfExchange billOfExchange, ContractsBanks.ContractBank contractBank)
        {
            var setting = Settings.Setting.GetSetting(false);
            if (!setting.GeneratePDFOnCreateDocument) return;

            var company = DbMeldeVel.GetByKey<Companies.CompanyLocal>(billOfExchange.CompanyID);
            if (!string.IsNullOrEmpty(company.PathToSaveBoe) && !Directory.Exists(company.PathToSaveBoe))
                Directory.CreateDirectory(company.PathToSaveBoe);

            var files = new Email.EmailService().GetBoePdfFileName(company, billOfExchange, contractBank:contractBank);
        }

        /// <summary>
        /// Keeps the our-number unique per contract. The number is first normalized for the CNAB
        /// 400 bank case, and the account is returned as it is when no slip of the contract has
        /// that number. Otherwise the contract's next number is moved to the newest stored number
        /// and the slip is rebuilt, up to five times. After the fifth clash, the last duplicate
        /// message is thrown.
        /// </summary>
        private CobreBemX.ContaCorrente ValidaNossoNumeroParaGeracaoBoleto(BillOfExchange pBoe, ContractsBanks.ContractBank contract, CobreBemX.ContaCorrente conta, CobreBemX.IDocumentoCobranca doc)
        {
            CorrigirNossoNumeroParaCobrancaSantanderCnab400(contract, conta, pBoe);

            string newOurNumber = string.Empty;
            // newOurNumber stays empty when the number is free. On a clash it receives the
            // our-number of the contract's newest slip, read by the query from
            // GetQueryByMaxOurNumber.
            CheckIfExistsOurNumber(contract, pBoe.OurNumber, ref newOurNumber, conta);
            if (string.IsNullOrEmpty(newOurNumber.Trim()))
            {
                // Caso nosso número já seja único é possível a geração.
                return conta;
            }

            // In the CNAB 400 bank case, a 13-character number loses its last character before it
            // becomes the contract's next number.
            RetirarCodigoVerificadorNossoNumeroParaCobrancaSantanderCnab400(contract, conta, pBoe, ref newOurNumber);

            // Caso já exista nosso número idêntico é necessário atualizar o próximo nosso número do contrato e gerar novo boleto
            AtualizaProximoNossoNumeroDoContrato(contract, newOurNumber, conta);

            // Caso ocorra um erro pelo processo de nosso número ser duplicado é refeito o requisito de gerar novo boleto até 5 tentativas.
            for (int i = 1; i <= 5; i++)
            {
                //Recaptura o próximo nosso número do contrato atualizado.
                contract.GetByKey();

                // OurNumber is cleared before the slip is rebuilt from the reloaded contract and a
                // fresh account.
                pBoe.OurNumber = null;
                //Recaptura uma nova conta com o número atual do próximo nosso número do contrato.
                conta = _boeHelper.GetContaCorrente(contract, pBoe.ModeId);

                //Cria um novo boleto
                doc = _boeHelper.GetDocumentoCobranca(contract, conta, pBoe);
                conta.CalcularDadosBoletos();

                pBoe.DigitalLine = doc.LinhaDigitavel;
                pBoe.OurNumber = doc.NossoNumero;

                // Applies the same normalization as before the loop, so the duplicate lookup
                // compares numbers in their stored format.
                CorrigirNossoNumeroParaCobrancaSantanderCnab400(contract, conta, pBoe);

                
                newOurNumber = string.Empty;
                // isStillExistsOurNumber holds the message for the user, and only newOurNumber
                // tells whether a clash remains.
                string isStillExistsOurNumber = CheckIfExistsOurNumber(contract, pBoe.OurNumber, ref newOurNumber, conta);
                if (string.IsNullOrEmpty(newOurNumber.Trim()))
                {
                    // Se o boleto foi criado com sucesso termina o laço continuando o processo normalmente.
                    return conta;
                }

                if (!string.IsNullOrEmpty(newOurNumber.Trim()))
                {
                    // Caso ocorra um erro, atualizamos o próximo número do contrato
                    // com o nosso número gerado e reiniciamos o laço For até o nosso número ser diferente.
                    AtualizaProximoNossoNumeroDoContrato(contract, newOurNumber, conta);
                }

                // On the fifth clash in a row, the contract has already been advanced again, and
                // the message from the last check is thrown.
                if (!string.IsNullOrEmpty(newOurNumber.Trim()) && i == 5)
                {
                    throw new Exception(isStillExistsOurNumber);
                }
            }

            return conta;
        }

        /// <summary>
        /// Writes a number taken from newOurNumber as the contract's next our-number, zero-padded
        /// to the length of the contract's EndOurNumber. It takes the rightmost characters, capped
        /// at the account mask length. Example: with an 8-character EndOurNumber, a 10-character
        /// mask and "000001234567", start is 4 and the substring is "01234567", stored as
        /// "01234567".
        /// </summary>
        private void AtualizaProximoNossoNumeroDoContrato(ContractsBanks.ContractBank contract, string newOurNumber, CobreBemX.ContaCorrente conta)
        {
            int tamanhoNossoNumeroContrato = contract.EndOurNumber.Trim().Length;
            int start = newOurNumber.Length - tamanhoNossoNumeroContrato;
            int cobreLength = conta.MascaraNossoNumero.Length;

            if (cobreLength > tamanhoNossoNumeroContrato) cobreLength = tamanhoNossoNumeroContrato;
            // A negative start (a number shorter than the contract length) and a start of exactly
            // 1 both become 0. Example: 9 characters against 8 keep the first 8 and drop the last
            // character.
            if (start < 0 || start == 1) start = 0;

            string nossoNumero = newOurNumber.Substring(start, cobreLength);
            ulong nossoNumeroAtualizado = nossoNumero.To<ulong>();
            // For the bank and CNAB 400 layout checked by _contractService, a value above eight
            // digits throws before the contract is changed.
            if (_contractService.IsSantander(conta.NumeroBanco) && _contractService.IsCnab400(contract.LayoutRemittance))
            {
                if (nossoNumeroAtualizado.ToString().Length > 8)
                {
                    throw new Exception($"Erro: Faixa limite para Nosso Numero [{nossoNumero}] para o banco [{conta.NumeroBanco} - {conta.NomeBanco}] no Layout [{contract.LayoutRemittance}] atingida!");
                }
            }

            // A custom numeric format of zeros pads the value to the contract's length, and the
            // contract is updated at once with SetAutoLog(false).
            contract.NextOurNumber = nossoNumeroAtualizado.ToString(new string('0', tamanhoNossoNumeroContrato));
            contract.SetAutoLog(false);
            contract.Update();
        }

        /// <summary>
        /// In the bank and CNAB 400 case only, OurNumber is reformatted as an integer using the
        /// account mask plus one extra "0" as the numeric format. Example: the mask "0000000" turns
        /// 123 into "00000123".
        /// </summary>
        private void CorrigirNossoNumeroParaCobrancaSantanderCnab400(ContractsBanks.ContractBank contract, CobreBemX.ContaCorrente conta, BillOfExchange boe)
        {
            if (!_contractService.IsSantander(conta.NumeroBanco) || !_contractService.IsCnab400(contract.LayoutRemittance)) return;

            var mascara = conta.MascaraNossoNumero + "0";
            var corrigido = boe.OurNumber.To<ulong>().ToString(mascara);
            boe.OurNumber = corrigido;
        }

        /// <summary>
        /// In the same bank and layout case, a 13-character OurNumber and a 13-character
        /// newOurNumber each lose their last character. Example: "1234567890123" becomes
        /// "123456789012". Other lengths stay unchanged.
        /// </summary>
        private void RetirarCodigoVerificadorNossoNumeroParaCobrancaSantanderCnab400(ContractsBanks.ContractBank contract, CobreBemX.ContaCorrente conta, BillOfExchange boe, ref string newOurNumber)
        {
            var serviceContract = new ContractsBanks.ContractService();

            if (!serviceContract.IsSantander(conta.NumeroBanco) || !serviceContract.IsCnab400(contract.LayoutRemittance)) return;

            int numeroParaRetirar = 13;
            string corrigido;

            if (boe.OurNumber.Length == numeroParaRetirar)
            {
                corrigido = string.Join("", boe.OurNumber.Reverse().Skip(1).Reverse());
                boe.OurNumber = corrigido;
            }

            if (newOurNumber.Length == numeroParaRetirar)
            {
                corrigido = string.Join("", newOurNumber.Reverse().Skip(1).Reverse());
                newOurNumber = corrigido;
            }
        }

        /// <summary>
        /// Maps the installment to the company id, its DocEntry, its InstlmntID, and a document
        /// type taken from its ObjType.
        /// </summary>
        private bool ExistsBoeNotCanceled(Companies.CompanyLocal company, Installment instalment)
        {
            return ExistsBoeNotCanceled(company.Id, instalment.DocEntry, instalment.InstlmntID, instalment.ObjType.To<BoeDocTypeEnum>());
        }

        /// <summary>
        /// A grouped slip clashes when any of its linked installments already has a non-canceled
        /// slip, while a plain slip is checked by its own keys.
        /// </summary>
        private bool ExistsBoeNotCanceled(BillOfExchange boe)
        {
            if (boe.IsInstGrouped)
                return boe.Installments.Any(c => ExistsBoeNotCanceled(boe.CompanyID, c.DocEntry, c.InstallmentId, (BoeDocTypeEnum)c.DocType));
            else
                return ExistsBoeNotCanceled(boe.CompanyID, boe.DocEntry, boe.InstallmentID, boe.DocType);
        }

        /// <summary>
        /// Runs two lookups of at most one row each. The first finds slips whose own columns match
        /// the company, document, installment and type with a status other than Canceled. The
        /// second finds slips linked through BillOfExchangeInstallment rows, which is where grouped
        /// slips record their installments. A hit in either returns true.
        /// </summary>
        private bool ExistsBoeNotCanceled(int companyId, int docEntry, int installmentId, BoeDocTypeEnum objType)
        {
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            var query = new TableQuery(boe, false)
            {
                Top = 1
            };
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.CompanyID], companyId));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.DocEntry], docEntry));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.InstallmentID], installmentId));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.DocType], objType.To<int>()));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.Status], eCondition.Distinct, BoeStatusEnum.Canceled.To<int>()));


            var sqlTable = boe.GetData(query);
            var ret = sqlTable.Rows.Count;
            if (ret != 0) return true;

            boe = DbMeldeVel.CreateObject<BillOfExchange>();
            query = new TableQuery(boe, true, "T0")
            {
                Top = 1
            };

            var bi = DbMeldeVel.CreateObject<BillOfExchangeInstallment>();
            var subQueryGrouped = new TableQuery(bi, true, "T1");
            var join = new QueryParam(boe.Collumns[BillOfExchange.FieldsName.ID])
            {
                Value1Column = new QueryParam(bi.Collumns[BillOfExchangeInstallment.FieldsName.BoeId])
            };
            // Joins slip ID to the link row's BoeId, so the second lookup finds grouped slips that
            // carry the installment only in the link table.
            query.Joins.Add(new Join(subQueryGrouped, new WhereCollection(join)));

            var whereCollection = new WhereCollection();
            whereCollection.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.CompanyID], companyId));
            whereCollection.Add(new QueryParam(bi.Collumns[BillOfExchangeInstallment.FieldsName.CompanyID], companyId) { Relationship = eRelationship.And });
            query.Wheres.Add(whereCollection);

            whereCollection = new WhereCollection();
            whereCollection.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.Status], eCondition.Distinct,
                BoeStatusEnum.Canceled.To<int>()));
            whereCollection.Add(new QueryParam(bi.Collumns[BillOfExchangeInstallment.FieldsName.DocEntry], docEntry));
            whereCollection.Add(new QueryParam(bi.Collumns[BillOfExchangeInstallment.FieldsName.InstallmentId], installmentId));
            whereCollection.Add(new QueryParam(bi.Collumns[BillOfExchangeInstallment.FieldsName.DocType], objType.To<int>()));
            query.Wheres.Add(whereCollection);


            sqlTable = boe.GetData(query);
            return sqlTable.Rows.Count != 0;
        }

        /// <summary>
        /// Looks for slips on the same contract with the same our-number and returns an empty
        /// string when there is none. Otherwise it returns a message for the user and sets
        /// newOurNumber to the number of the contract's newest slip, read with a scalar query.
        /// </summary>
        private string CheckIfExistsOurNumber(ContractsBanks.ContractBank contractId,
            string ourNumber, ref string newOurNumber, CobreBemX.ContaCorrente conta)
        {
            var bills = DbMeldeVel.GetAll<BillOfExchange>(new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, contractId.ID),
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.OurNumber, ourNumber));

            if (!bills.Any()) return string.Empty;

            var boe = bills.First();
            var msg =
                "Existe um boleto [{0}] com o nosso ".Fmt(boe.ID) +
                $"número [{ourNumber}] gerado através do contrato [{contractId.ID}:{contractId.Description}].\n" +
                "Clique novamente em \"Gerar\" para que o boleto seja incluído com o próximo Nosso Número.";

            string query = GetQueryByMaxOurNumber(contractId, ourNumber, conta);
            newOurNumber = Connection.Instance.SqlExecuteScalar<string>(query);

            return msg;
        }

        /// <summary>
        /// Builds SQL that reads the our-number of the contract's slip with the highest ID, without
        /// its last character. Example: a stored "1234567" yields "123456", except for the three
        /// banks matched below, which keep the whole number. The contract id is an integer written
        /// into the text.
        /// </summary>
        private string GetQueryByMaxOurNumber(ContractsBanks.ContractBank contractBank, string ourNumber, CobreBemX.ContaCorrente conta)
        {
            string databaseName = $"\"{DbMeldeVel.CreateObject<BillOfExchange>().DBName}\"";

            string lengthFunction = "LENGTH";

            // Adiciona ponto caso o servidor não seja hana na consulta SQL.
            if (!Connection.Instance.IsHana)
            {
                // Outside IsHana the quoted database name gets a trailing dot, which together with
                // the ".\"table\"" part gives the database..table form. LEN replaces LENGTH there.
                databaseName += ".";
                lengthFunction = "LEN";
            }

            // Retira o último caractere do nosso número, exceto para Banco do Brasil, Santander e Votorantim.
            string partOfSqlToRetrieveOurNumber = "LEFT(\"OurNumber\", " + lengthFunction + "(\"OurNumber\")-1)";
            // For the three banks matched by these ContractService checks, the full stored number
            // is read.
            if (_contractService.IsBancoDoBrasil(conta.NumeroBanco) || _contractService.IsSantander(conta.NumeroBanco) || _contractService.IsBancoVotorantim(conta.NumeroBanco))
            {
                partOfSqlToRetrieveOurNumber = "LEFT(\"OurNumber\", " + lengthFunction + "(\"OurNumber\"))";
            }

            string boeTableName = $"{BillOfExchange.Definition.TableName}";
            return "SELECT " +
                " " + partOfSqlToRetrieveOurNumber + " FROM " + databaseName + ".\"" + boeTableName + "\" " +
                $"WHERE \"ContractBank\" = {contractBank.ID} " +
                "AND \"ID\" = (SELECT MAX(ID) FROM " + databaseName + ".\"" + boeTableName + "\" " +
                $"WHERE \"ContractBank\" = {contractBank.ID} )";
        }

        /// <summary>
        /// Throws for slips with status Remittance, Confirmed, Downloaded or Rejected, and throws a
        /// separate message for Canceled. Every other status, Generated included, may be canceled.
        /// </summary>
        private static void CheckIfCancel(BillOfExchange pBoe)
        {
            switch (pBoe.Status)
            {
                case BoeStatusEnum.Remittance:
                case BoeStatusEnum.Confirmed:
                case BoeStatusEnum.Downloaded:
                case BoeStatusEnum.Rejected:
                    throw new Exception("O boleto [{0}] não pode ser cancelado !".Fmt(pBoe.ID));

                case BoeStatusEnum.Canceled:
                    throw new Exception("O boleto [{0}] já foi cancelado !".Fmt(pBoe.ID));
            }
        }

        /// <summary>
        /// A mode change needs every slip in Generated status and the new mode among the licenses
        /// of every involved contract. Each distinct contract is loaded once.
        /// </summary>
        private static void CheckIfCanUpdateMode(List<BillOfExchange> pBoes, BoeMode pModeId)
        {
            var status = pBoes.GroupBy(p => p.Status)
                                            .Select(s => s.Key).ToList();
            if (status.Any(p => p != BoeStatusEnum.Generated))
                throw new Exception("A modalidade somente pode ser alterada para boletos com status gerado");

            var bankLicenses = pBoes.GroupBy(p => p.ContractBank)
                                            .Select(s => s.Key).ToList();

            foreach (var boeLic in bankLicenses)
            {
                var contractBank = DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(boeLic, "Contrato");
                if (contractBank.Licenses.All(p => p.ModeIdEnum != pModeId.ID))
                    throw new Exception("Não há modadlide de cobrança [{0}] não encontrado mo contrato [{1}:{2}]."
                        .Fmt(pModeId.Description, contractBank.ID, contractBank.Description));
            }
        }

        /// <summary>
        /// Loads the document and fills its installments, which GetInstallments then reads.
        /// </summary>
        internal Document GetDocument(string companyDb, BoeDocTypeEnum docType, int docEntry)
        {
            Document doc = B1Helper.GetDocument(docEntry, docType, companyDb);
            doc.FillInstallments();
            return doc;
        }

        /// <summary>
        /// An existing document payment method is kept, and only an empty one is replaced. The
        /// replacement can throw from GetDefultPayMethod.
        /// </summary>
        private void SetPayMethod(Companies.CompanyLocal pCompany, Document doc)
        {
            if (string.IsNullOrEmpty(doc.PeyMethod)) doc.PeyMethod = GetDefultPayMethod(pCompany, doc);
        }

        /// <summary>
        /// Returns the installments that need a new slip, each one reloaded with the two user
        /// fields. It first sets the shared ExceptionByPayMethod flag from its argument, which
        /// IsBoeRequired and GetDefultPayMethod then read.
        /// </summary>
        internal IEnumerable<Installment> GetInstallments(Companies.CompanyLocal pCompany, Document doc, int installmentId = 0
            , bool exceptionByPayMethod = true)
        {
            ExceptionByPayMethod = exceptionByPayMethod;

            // An installmentId of 0 matches every installment through the left operand. The single
            // | evaluates both sides and gives the same result here.
            var documentInstallments = doc.Installments.Where(i => installmentId == 0 | i.InstlmntID == installmentId).ToList();
            var installments = new List<Installment>();

            foreach (var camada in documentInstallments)
            {
                var installWithUserFields = GetInstallmentWithUserFields(camada, pCompany);
                // An installment qualifies when it has no non-canceled slip, its U_IB_GerarBoleto
                // is empty or positive, IsBoeRequired holds, and its local-currency open value
                // after withholding is above zero. && stops at the first failing test, so
                // installments that already have a slip skip the other lookups.
                if (!ExistsBoeNotCanceled(pCompany, installWithUserFields) && IsGenereteBoe(pCompany, installWithUserFields) && IsBoeRequired(doc, installWithUserFields) && GetInstallmentValue(doc, installWithUserFields) > 0)
                {
                    installments.Add(installWithUserFields);
                }
            }

            return installments;
        }

        /// <summary>
        /// Builds a new Installment with U_IB_GerarBoleto (integer) and U_IB_FormaPgto (50
        /// characters) added to its columns, then loads it by DocEntry and InstlmntID. The Collumns
        /// lookups by these two names in this class run on instances built here.
        /// </summary>
        private Installment GetInstallmentWithUserFields(Installment installment, Companies.CompanyLocal pCompany)
        {
            var boeGenerated = new TableAdapterField(UserFieldNameGerarBoleto, UserFieldNameGerarBoleto, DbType.Int32);
            var payMethodFieldName = new TableAdapterField(UserFieldNameFormaPgto, UserFieldNameFormaPgto, 50);

            var installmentWithUserFields = new Installment(pCompany.CompanyDb, installment.ObjType);

            installmentWithUserFields.Collumns.Add(boeGenerated);
            installmentWithUserFields.Collumns.Add(payMethodFieldName);

            installmentWithUserFields.GetByKey(installment.DocEntry, installment.InstlmntID);
            return installmentWithUserFields;
        }

        /// <summary>
        /// A null value (field never filled) means a slip is generated; otherwise the integer value
        /// must be above zero. Example: null gives true, 0 gives false and 1 gives true. The
        /// company argument is not read.
        /// </summary>
        private bool IsGenereteBoe(Companies.CompanyLocal pCompany, Installment installment)
        {
            var columnValue = installment.Collumns[UserFieldNameGerarBoleto].Value;
            bool result = (columnValue == null || Convert.ToInt32(columnValue) > 0);
            return result;
        }

        /// <summary>
        /// Counts the partner's open journal lines with a nonzero balance, under the
        /// transaction-type, line-type and source-line filters in the query. A count above zero
        /// means the partner has credit. Outside IsHana the database name gets a trailing dot, so
        /// the {0}."JDT1" prefix takes the database..table form.
        /// </summary>
        public bool PartnerHasCredit(string cardCode, string companyDb)
        {
            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
            }

            var sqlFormatted = @"SELECT                            
                            Count(2)
                         FROM 
                            {0}.""JDT1"" T0  
                            INNER JOIN {0}.""OJDT"" T1 ON  T0.""TransId"" = T1.""TransId""
                            INNER JOIN {0}.""OCRD"" T2 ON  T0.""ShortName"" = T2.""CardCode""
                        WHERE
                                (
                                   (   T0.""TransType"" <> (13)
                                         AND  T0.""TransType"" <> (203)
                                    AND
                                    (
                                         (
                                                 T0.""TransType"" <> (24)  
                                            AND  T0.""TransType"" <> (-5)
                                         )
                                        OR(
                                                 T0.""TransType"" = (24)  
                                            AND  T0.""LineType"" NOT IN (1,2,5)  
                                          )
                                        OR(      T0.""TransType"" = (-5)  
                                            AND  T0.""LineType"" <> (5)
                                          )
                                     )

                                     AND T0.""TransType"" NOT IN(14,163,164,165,166,182)
                                   ) 
		                           OR T0.""BatchNum"" > (0)
		                        ) 
		                        AND  T0.""ShortName"" = ('{1}')  
                                AND  T0.""Closed""    = ('N')
                                AND (T0.""BalDueCred"" <> (0)  OR  T0.""BalDueDeb"" <> (0))
                                AND ((T0.""SourceLine"" <> (-14)  AND  T0.""SourceLine"" <> (-6)) OR T0.""SourceLine"" IS NULL ) 
		                        AND (T0.""TransType"" <> (-2)  OR  T1.""DataSource"" <> ('T'))  ";

            // Single quotes in the card code are doubled so the code stays inside the quoted
            // literal.
            var sql = string.Format(sqlFormatted, companyDb, cardCode?.Replace("'", "''"));

            return Connection.Instance.SqlExecuteScalar<int>(sql) > 0;

        }

        /// <summary>
        /// Builds unsaved slips for several documents, then merges them when grouped is set. It
        /// runs inside a ConnTrans like CreateBy, and contractId applies to every document.
        /// </summary>
        public List<BillOfExchange> CreatePreviewBy(List<DocOrInstallment> pDocuments, string pCompanyDb,
            decimal discountBoe = 0, decimal interestFineBoe = 0,
            decimal defaultInterestBoe = 0, DateTime dueDate = new DateTime(), bool grouped = false,
            bool groupedByDueDate = false, int contractId = 0, bool callByService = false)
        {
            CallByService = callByService;
            using (var connTrans = new Infra.BancoDeDados.Cobranca.Antigo.Factory.ConnTrans())
            {
                var boes = new List<BillOfExchange>();
                foreach (var boeList in pDocuments.Select(document => CreatePreviewBy(document.BoeDocTypeEnum, pCompanyDb,
                    document.DocEntry, document.GetZeroIfNotInstallment(), discountBoe,
                    interestFineBoe, defaultInterestBoe, dueDate, contractId)))
                {
                    boes.AddRange(boeList);
                }
                
                connTrans.Commit();
                // Grouping runs after all documents are processed, so slips from different
                // documents can merge.
                return grouped ? GetBoesGrouped(boes, groupedByDueDate) : boes;
            }
        }

        /// <summary>
        /// Groups by contract and customer, adds company unless the multi-branch grouping setting
        /// is on, and adds due date when groupedByDueDate is set. Each group becomes one slip
        /// through GetGroupedBoe. Example: three slips for one customer and contract, two of them
        /// due on the same day, grouped by due date, give two slips.
        /// </summary>
        private List<BillOfExchange> GetBoesGrouped(IEnumerable<BillOfExchange> boes, bool groupedByDueDate)
        {
            Settings.Setting.GetSetting(out var setting);

            if (groupedByDueDate)
            {
                return setting.GerarBoletoAgrupadoDeMultiplasFiliais ? 
                    boes.GroupBy(c => new { c.ContractBank, c.CardCode, c.DueDate })
                        .Select(c => GetGroupedBoe(c.ToList())).ToList() 
                    : 
                    boes.GroupBy(c => new { c.ContractBank, c.CompanyID, c.CardCode, c.DueDate })
                        .Select(c => GetGroupedBoe(c.ToList())).ToList();
            }

            return setting.GerarBoletoAgrupadoDeMultiplasFiliais ? 
                boes.GroupBy(c => new { c.ContractBank, c.CardCode }).Select(c => GetGroupedBoe(c.ToList())).ToList() 
                :
                boes.GroupBy(c => new { c.ContractBank, c.CompanyID, c.CardCode })
                    .Select(c => GetGroupedBoe(c.ToList())).ToList();
        }

        /// <summary>
        /// A single-slip group returns a copy of that slip unchanged. Larger groups get one
        /// BillOfExchangeInstallment per member, with values copied from the member and withholding
        /// recomputed, and the totals summed onto a copy of the first slip.
        /// </summary>
        private BillOfExchange GetGroupedBoe(List<BillOfExchange> boeGrouped)
        {
            var retBoe = new BillOfExchange(boeGrouped.First())
            {
                CardName = boeGrouped.First().CardName,
                Uf = boeGrouped.First().Uf
            };

            if (boeGrouped.Count > 1)
            {
                foreach (var boe in boeGrouped)
                {
                    var installment = DbMeldeVel.CreateObject<BillOfExchangeInstallment>();

                    var company = DbMeldeVel.GetByKey<Companies.CompanyLocal>(boe.CompanyID);
                    // The member's document is reloaded so withholding can be recomputed for its
                    // installment.
                    var doc = GetDocument(company.CompanyDb, boe.DocType, boe.DocEntry);

                    var pCompanyByDoc = Companies.CompanyLocal.GetCompanyByOrThrow(company.CompanyDb, doc.BPLId);

                    // Passing false writes the shared ExceptionByPayMethod flag, so an empty
                    // payment method no longer blocks eligibility here. The flag stays false for
                    // later calls until GetInstallments runs again.
                    var instalment = GetInstallments(company, doc, boe.InstallmentID,false).FirstOrDefault();

                    installment.WithholdingTaxLine = this.GetWtSum(doc, instalment);
                    installment.InstallmentId = boe.InstallmentID;
                    installment.DocEntry = boe.DocEntry;
                    installment.InstallmentValue = boe.InstallmentValue;
                    installment.DiscountValue = boe.ValueDiscount;
                    installment.FineValue = boe.ValueFineLate;
                    installment.Document = boe.Document;
                    installment.DocType = boe.DocType.To<int>();
                    installment.DocumentValue = boe.ValueDocument;
                    // The link row's company comes from the document's branch. It can differ from
                    // the slip's CompanyID when the multi-branch setting put the contract's
                    // company on the slip.
                    installment.CompanyID = pCompanyByDoc.Id;
                    retBoe.Installments.Add(installment);
                }

                // An InstallmentID of -1, an empty Document and a DocEntry of 0 mark the merged
                // slip, and Add and ExistsBoeNotCanceled then work through its Installments.
                retBoe.InstallmentID = GROUPED_INTALLMENT_IDENTIFY;
                retBoe.IsInstGrouped = true;
                retBoe.Document = string.Empty;
                retBoe.DocEntry = 0;
                // Example: members with ValueDocument 300.00 and 200.00 give 500.00, and the other
                // totals sum the same way.
                retBoe.ValueDiscount = retBoe.Installments.Sum(c => c.DiscountValue);
                retBoe.ValueDocument = retBoe.Installments.Sum(c => c.DocumentValue);
                retBoe.ValueFineLate = retBoe.Installments.Sum(c => c.FineValue);
                retBoe.InstallmentValue = retBoe.Installments.Sum(c => c.InstallmentValue);
                retBoe.WithholdingTaxLine = retBoe.Installments.Sum(c => c.WithholdingTaxLine);
                // The merged slip takes the latest document date among its members.
                retBoe.DocDate = boeGrouped.Max(x => x.DocDate);
            }

            return retBoe;
        }

        /// <summary>
        /// Builds unsaved slips for one document with the same value, interest, fine and discount
        /// logic as CreateByDoc. It skips the document authorization and NFS-e checks, runs the
        /// credit check once before the loop, and uses local-currency values only. Nothing is
        /// written here.
        /// </summary>
        public List<BillOfExchange> CreatePreviewBy(BoeDocTypeEnum pDocType, string pCompanyDb, int pDocEntry,
            int pInstallmentId = 0, decimal discountBoe = 0, decimal interestFineBoe = 0,
            decimal defaultInterestBoe = 0, DateTime dueDate = new DateTime(), int contractId = 0)
        {
            Settings.Setting.GetSetting(out var setting);
            var doc = GetDocument(pCompanyDb, pDocType, pDocEntry);
            var company = Companies.CompanyLocal.GetCompanyByOrThrow(pCompanyDb, doc.BPLId);
            // The document's payment method is resolved before the contract is picked, even when
            // contractId is given.
            SetPayMethod(company, doc);

            var installments = GetInstallments(company, doc, pInstallmentId).ToList();

            // Without installments and without PrintDanfe, this throws a plain Exception; with
            // PrintDanfe set, an empty list is returned.
            if (installments.IsEmpty() && (Parameter == null || !Parameter.PrintDanfe))
                throw new Exception("Não há necessidade de criar boletos para esse documento, ou todos os boletos já " +
                                    "foram gerados, Serial do Doc. : [{0}]".Fmt(doc.Serial));

            ContractsBanks.ContractBank contractBank = contractId != 0 ?
                DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(contractId, "Contrato") :
                _boeHelper.GetContractBank(company.Id, doc.PeyMethod, !_setting.ConsiderarFormaPagamentoDaParcela);

            CheckIfPartnerHasCredit(company, doc, contractBank);

            var boes = new List<BillOfExchange>();

            var numero_NFSe = GetNumeroNfseByDocument(doc, company);

            foreach (var installment in installments)
            {
                var boe = DbMeldeVel.CreateObject<BillOfExchange>();

                if (_setting.ConsiderarFormaPagamentoDaParcela)
                {
                    contractBank = GetContractByInstallPeyMethod(company, installment, contractBank);
                }

                boe.NumeroNfse = numero_NFSe?.Trim() ?? "";
                boe.DocEntry = installment.DocEntry;
                boe.CardCode = doc.CardCode;
                boe.CardName = doc.CardName;
                boe.Project = doc.Project;
                boe.ContractBank = contractBank.ID;
                boe.PayMethodCod = contractBank.PayMethCode ?? doc.PeyMethod;
                // DocDate is the document date here, unlike the TaxDate used by CreateByDoc.
                boe.DocDate = doc.DocDate;
                boe.Document = doc.Serial.ToString(System.Globalization.CultureInfo.InvariantCulture);
                boe.InstallmentID = installment.InstlmntID;
                boe.DocType = (BoeDocTypeEnum)doc.ObjType.To<int>();
                boe.DueDate = installment.DueDate;
                // With multi-branch grouping on, the slip belongs to the contract's company
                // instead of the document's, which lets GetBoesGrouped merge slips across
                // branches.
                boe.CompanyID = setting.GerarBoletoAgrupadoDeMultiplasFiliais ? contractBank.CompanyID : company.Id;
                boe.ValueDocument = boe.InstallmentValue = GetInstallmentValue(doc, installment);
                boe.WithholdingTaxLine = GetWtSum(doc, installment);

                if (!SetInterestAndFineIfExists(boe, contractBank, doc, installment, interestFineBoe, defaultInterestBoe, dueDate))
                {
                    boe.ValueDiscount = Math.Round(boe.ValueDocument * (
                        GetDiscountPercent(contractBank, doc, installment, discountBoe) /
                        100), 2);
                }

                boes.Add(boe);
            }

            return boes;
        }

        /// <summary>
        /// Saves previewed slips, grouped or not. Grouped slips without installments are rejected
        /// up front, then each slip goes through Add inside one ConnTrans that is committed after
        /// the last one. The method returns the same list, whose slips now carry the data set by
        /// Add.
        /// </summary>
        public List<BillOfExchange> AddBoeFromPreview(List<BillOfExchange> boes)
        {
            CheckIfExistsInstallmentsFor(boes);
            using (var connTrans = new Infra.BancoDeDados.Cobranca.Antigo.Factory.ConnTrans())
            {
                foreach (BillOfExchange boe in boes)
                    Add(boe);
                connTrans.Commit();
            }

            return boes;
        }

        /// <summary>
        /// Throws with the customer and value of the first grouped slip that has no linked
        /// installments. A list without such slips passes.
        /// </summary>
        private void CheckIfExistsInstallmentsFor(List<BillOfExchange> boes)
        {
            if (!boes.Any(
                c => c.IsInstGrouped &&
                     (c.Installments.IsEmpty()))
            ) return;

            var boe = boes.First(c => c.IsInstGrouped && c.Installments.IsEmpty());

            throw new Exception("Existem um ou mais boletos que não possuem parcelas vinculadas, segue o primeiro encontrado : " +
                                ("\nCliente [{0}] " +
                                "\nValor [{1:n2}]").Fmt(boe.CardCode, boe.InstallmentValue));
        }

        /// <summary>
        /// Single-slip form called at the start of Add. Its message also includes the slip id.
        /// </summary>
        private void CheckIfExistsInstallmentsFor(BillOfExchange pBoe)
        {
            if (pBoe.IsInstGrouped && pBoe.Installments.IsEmpty())
            {
                throw new Exception("O boleto é agrupado porém não tem parcelas vinculadas :" +
                                    (" \nCliente [{0}] " +
                                    "\nValor [{1:n2}]" +
                                    "\nBoleto Id : [{2}]").Fmt(pBoe.CardCode, pBoe.InstallmentValue, pBoe.ID));
            }
        }
    }
}
