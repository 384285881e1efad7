namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions
{
    using Meldevel = MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;

    using Obberel.DI;
    using Obberel.DI.B1.Documents;
    using Obberel.Framework;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Obberel.DI.B1;
    using BillOfExchanges;
    using Companies;

    /// <summary>
    /// Pairs a work item with its XML, DANFE and BOE service statuses.
    /// </summary>
    internal class DocOrInstallmentStatus
    {
        public DocOrInstallment DocOrInstallment { get; set; }
        public ServiceEnum.StatusGenericServiceEnum XmlServiceStatus { get; set; }
        public ServiceEnum.StatusGenericServiceEnum DanfeServiceStatus { get; set; }
        public ServiceEnum.StatusGenericServiceEnum BoeServiceStatus { get; set; }
    }

    public static class DocOrInstallmentExtension
    {
        /// <summary>
        /// Column names of the user fields on the document header table, shared by the row reader
        /// and the UPDATE builders below.
        /// </summary>
        private const string UserFieldXml = "U_XmlServiceStatus";
        private const string UserFieldDanfe = "U_DanfeServiceStatus";
        private const string UserFieldBoe = "U_BoeServiceStatus";
        private const string UserFieldBoeSaved = "U_BoeSavedByService";
        private const string UserFieldNrTentaGerarBoleto = "U_NrTentaGerarBoleto";
        private const string UserFieldDanfePrintedByService = "U_DanfePrintedByServ";
        private const string UserFiledNrImpressaoNfe = "U_NrImpressaoNfe";
        private const string UserFieldBoletoGeradoPeloServico = "U_BoletoGeradoServ";

        public static List<DocOrInstallment> ToDocOrInstallment(
            this DataTable resultDataTable,
            List<DocOrInstallment> docsOrInstallment,
            CompanyLocal companyLocal
        , bool validDocumentForCreateBoe = true)
        {
            // An empty table returns a new empty list rather than the list passed in, so the
            // caller's list is left untouched.
            if (!(resultDataTable.Rows.Count > 0))
                return new List<DocOrInstallment>();

            foreach (DataRow row in resultDataTable.Rows)
            {
                // The table must contain every column read here, including "Project" and the user
                // fields; a missing column makes the DataRow indexer throw.
                var boeDocTypeEnum = (BoeDocTypeEnum)row[Meldevel.Print.PrintDocument.FieldsName.ObjType].To<int>();
                var docEntry = row[Meldevel.Print.PrintDocument.FieldsName.DocEntry].To<int>();
                var modelNfmCode = row[DocumentModel.FieldsName.NfmCode].To<string>();
                var attemptToGenerateBoe = row[UserFieldNrTentaGerarBoleto].To<int>();
                var seriesStr = row[Document.FieldsName.SeriesStr].To<string>();
                var serial = row[Meldevel.Print.PrintDocument.FieldsName.Serial].To<string>();
                var cardCode = row[Meldevel.Print.PrintDocument.FieldsName.CardCode].To<string>();
                var boeSavedByService = row[UserFieldBoeSaved].To<int>();
                var danfePrintedByService = row[UserFieldDanfePrintedByService].To<int>();
                // ToString turns a DBNull value into an empty string, unlike the To<T> conversions
                // used above.
                var cardName = row[Meldevel.Print.PrintDocument.FieldsName.CardName].ToString();
                var paymentMethod = row[Meldevel.Print.PrintDocument.FieldsName.PeyMethod].ToString();
                var project = row["Project"].ToString();

                // When validation is on, rows whose note fails ValidatedDocumentForCreateBoe are
                // skipped and never reach the list.
                if (validDocumentForCreateBoe)
                {
                    if (!ValidatedDocumentForCreateBoe(companyLocal, docEntry, Convert.ToInt32(boeDocTypeEnum), modelNfmCode))
                    {
                        continue;
                    }
                }

                var docOrInstallment = new DocOrInstallment
                {
                    BoeDocTypeEnum = boeDocTypeEnum,
                    DocEntry = docEntry,
                    CompanyDb = companyLocal.CompanyDb,
                    CompanyId = companyLocal.Id,
                    ModelNfmCode = modelNfmCode,
                    AttemptToGenerateBoe = attemptToGenerateBoe,
                    SeriesStr = seriesStr,
                    Serial = serial,
                    CardCode = cardCode,
                    BoeSavedByService = Convert.ToBoolean(boeSavedByService),
                    DanfePrintedByService = Convert.ToBoolean(danfePrintedByService),
                    CardName = cardName,
                    PeyMethod = paymentMethod,
                    Project = project
                };

                // Items are appended to the caller's list, so existing entries stay and the same
                // instance is returned.
                docsOrInstallment.Add(docOrInstallment);
            }

            return docsOrInstallment;
        }

        private static bool ValidatedDocumentForCreateBoe(
            CompanyLocal companyLocal,
            int docEntry,
            int docType,
            string modelNfmCode)
        {
            // The note status is checked only when the company uses NF-e or NFS-e and also
            // requires an authorized note; otherwise every document passes.
            if (!(companyLocal.UseTaxNfe || companyLocal.UseTaxNfse) || !companyLocal.GenerateBoeForAutorizedNote)
                return true;

            // Model codes outside both the NF-e and NFS-e lists pass unchecked; ToUpper needs a
            // non-null model code.
            if (!ProcessHelper.ModelNfe.Contains(modelNfmCode.ToUpper()) &&
                !ProcessHelper.ModelNfse.Contains(modelNfmCode.ToUpper()))
                return true;

            // A missing result or an empty result both exclude the document.
            var result = ProcessHelper.GetDataTableNfeNfseProcess(companyLocal, docEntry, docType, modelNfmCode);
            if (result == null)
                return false;

            if (result.Rows.Count == 0)
                return false;

            var statusNfe = result.Rows[0].Field<int>("StatusNfe");
            // HANA returns IsCanceled as an integer, which is converted to bool, while SQL Server
            // returns it as a bit read directly as bool.
            var isCanceled = Connection.Instance.IsHana
                ? result.Rows[0].Field<int>("IsCanceled").To<bool>()
                : result.Rows[0].Field<bool>("IsCanceled");

            // Only status 4 or 24 on a note that is not canceled passes: status 4 with IsCanceled
            // 0 gives true, and status 4 with IsCanceled 1 gives false.
            return (statusNfe == 4 ||
                statusNfe == 24)
                && !isCanceled;

        }

        public static void RemoveDocOrInstallmentIfHaveBoe(this List<DocOrInstallment> listDocOrInstallments,
            CompanyLocal companyLocal)
        {
            // The results are collected separately and then copied back, so the caller's list
            // reference ends up holding the expanded items.
            var listTempDocOrInstallment = new List<DocOrInstallment>();

            foreach (DocOrInstallment tempDocOrInstallment in listDocOrInstallments)
            {
                var billOfExchangeCreate = new BillOfExchangeCreate { CallByService = true };
                var document = billOfExchangeCreate.GetDocument(companyLocal.CompanyDb, tempDocOrInstallment.BoeDocTypeEnum, tempDocOrInstallment.DocEntry);
                // Each installment becomes its own item that copies the document's fields and sets
                // InstallmentId; BoeSavedByService and DanfePrintedByService are not copied and
                // keep their defaults.
                var installments = billOfExchangeCreate.GetInstallments(companyLocal, document, 0, false);

                foreach (var installment in installments)
                {
                    var documentOrInstallment = new DocOrInstallment
                    {
                        BoeDocTypeEnum = tempDocOrInstallment.BoeDocTypeEnum,
                        CompanyId = companyLocal.Id,
                        CompanyDb = companyLocal.CompanyDb,
                        DocEntry = tempDocOrInstallment.DocEntry,
                        InstallmentId = installment.InstlmntID,
                        ModelNfmCode = tempDocOrInstallment.ModelNfmCode,
                        AttemptToGenerateBoe = tempDocOrInstallment.AttemptToGenerateBoe,
                        SeriesStr = tempDocOrInstallment.SeriesStr,
                        Serial = tempDocOrInstallment.Serial,
                        CardCode = tempDocOrInstallment.CardCode,
                        PeyMethod = tempDocOrInstallment.PeyMethod,
                        CardName = tempDocOrInstallment.CardName,
                        Project = tempDocOrInstallment.Project
                    };

                    // A document with three installments yields three items, and a document with
                    // none drops out of the list.
                    listTempDocOrInstallment.Add(documentOrInstallment);
                }
            }

            // The list is cleared and refilled rather than reassigned, so the caller keeps the
            // same instance.
            listDocOrInstallments.Clear();
            listTempDocOrInstallment.ForEach(listDocOrInstallments.Add);
        }

        public static void AddIfNeeded(
            this List<DocOrInstallment> docsOrInstallment,
            CompanyLocal companyLocal,
            ServiceEnum.ProcessGenericServiceEnum process)
        {
            // Companies that cannot run the service integration add nothing to the list.
            if (!companyLocal.CanRunServiceIntegration)
                return;

            GetDocsOrInstallments(docsOrInstallment, companyLocal, process);
        }

        public static void GetDocsOrInstallments(
            List<DocOrInstallment> docsOrInstallment,
            CompanyLocal companyLocal,
            ServiceEnum.ProcessGenericServiceEnum process)
        {
            // The query covers only invoices and down payments dated from the company's start date
            // onward.
            var printDocument = new Meldevel.Print.PrintDocument(companyLocal)
            {
                ObjTypes = new List<BoeDocTypeEnum>
                {
                    BoeDocTypeEnum.Invoice,
                    BoeDocTypeEnum.DownPayments
                },
                DocDateStart = companyLocal.DateDocOrBoeStart
            };

            // Only the BOE-generation process adds the BoeCreated = Yes filter; other processes
            // query without it.
            if (process == ServiceEnum.ProcessGenericServiceEnum.GenereteBoe)
            {
                printDocument.BoeCreated = eYesNo.Yes;
            }

            var datasources = printDocument.GetDocuments(true, companyLocal, process, 0);

            datasources.ToDocOrInstallment(docsOrInstallment, companyLocal);
        }

        public static void GroupedDocOrInstallments(
            this List<DocOrInstallment> docOrInstallments,
            CompanyLocal companyLocal)
        {
            var result = new List<DocOrInstallment>();
            foreach (var docOrInstallment in docOrInstallments)
            {
                // The first item for each CompanyId, DocEntry and document type is kept. For
                // example, (1,10,Invoice,inst 1), (1,10,Invoice,inst 2) and (1,11,Invoice,inst 1)
                // collapse to two items. Exists scans the result on every pass, so the cost grows
                // quadratically with the list.
                if (result.Exists(d => d.CompanyId == docOrInstallment.CompanyId
                    && d.DocEntry == docOrInstallment.DocEntry
                    && d.BoeDocTypeEnum == docOrInstallment.BoeDocTypeEnum))
                {
                    continue;
                }

                // The kept item object itself is changed, so any other reference to it also sees
                // InstallmentId 0.
                docOrInstallment.InstallmentId = 0;
                result.Add(docOrInstallment);
            }

            docOrInstallments.Clear();
            result.ForEach(docOrInstallments.Add);
        }

        public static void UpdateContractOfDocsOrInstallment(
            this List<DocOrInstallment> docsOrInstallment,
            CompanyLocal companyLocal)
        {
            // Items with a null or empty payment method are skipped, and the contract is looked up
            // once per distinct payment method.
            foreach (var docOrInstallmentGroup in docsOrInstallment.Where(d => !string.IsNullOrEmpty(d.PeyMethod)).GroupBy(d => d.PeyMethod))
            {
                var contratct = new BillOfExchangeHelper().GetContractBank(companyLocal.Id,docOrInstallmentGroup.Key, false);

                // Each lookup walks the whole list; when the lookup returns null, the items keep
                // whatever ContractBank they already had.
                docsOrInstallment.ForEach(c =>
                    {
                        if (c.PeyMethod == docOrInstallmentGroup.Key && contratct != null)
                            c.ContractBank = contratct;
                    });
            }
        }

        public static string FromBoeDocTypeEnumToString(this BoeDocTypeEnum boeDocTypeEnum)
        {
            // Returns Portuguese display labels, and any value not listed falls through to
            // "Nenhum".
            switch (boeDocTypeEnum)
            {
                case BoeDocTypeEnum.None:
                    return "Nenhum";
                case BoeDocTypeEnum.Invoice:
                    return "Nota Fiscal de Saída";
                case BoeDocTypeEnum.DownPayments:
                    return "Adiantamento";
                case BoeDocTypeEnum.Boe:
                    return "Boleto";
            }
            return "Nenhum";
        }

        public static void GetStatusDocSbo(this DocOrInstallment docOrInstallment, ref int statusBoe, ref int statusDanfe, ref int statusXml)
        {
            // The cast relies on BoeDocTypeEnum values matching eDocumentObjectType numerically.
            var document = new DocumentFromService(docOrInstallment.CompanyDb, (eDocumentObjectType)docOrInstallment.BoeDocTypeEnum);
            var query = new TableQuery(document, false);

            query.Where.Add(new QueryParam(
                        document.Collumns[Document.FieldsName.DocEntry],
                        eCondition.Equal,
                        docOrInstallment.DocEntry));

            // Rows[0] throws IndexOutOfRangeException when no document has this DocEntry.
            document.FillFields(document.GetData(query).Rows[0], fillUserFields: false);

            // The three statuses are returned through the ref parameters in BOE, DANFE, XML order.
            statusBoe = document.U_BoeServiceStatus;
            statusDanfe = document.U_DanfeServiceStatus;
            statusXml = document.U_XmlServiceStatus;
        }

        public static void UpdateStatusBoeSavedInSbo(this DocOrInstallment docOrInstallment, bool saved)
        {
            // On SQL Server the extra dot produces "Db"..O<suffix>, which uses the default schema;
            // on HANA the result is "Db".O<suffix>, with the company database used as the schema.
            string companyDb = $"\"{docOrInstallment.CompanyDb}\"";

            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
            }

            // saved is written as 0 or 1, and only the row with this DocEntry is updated.
            string command = $@"Update {companyDb}.O{DocumentObjectType.GetTableNameSufix(docOrInstallment.BoeDocTypeEnum)} 
                            SET ""{UserFieldBoeSaved}"" = {saved.To<int>()}
                            WHERE ""DocEntry"" = {docOrInstallment.DocEntry}";

            // SqlServerExecute is called for both database engines; only the command text differs.
            Connection.Instance.SqlServerExecute(command);
        }

        public static void UpdateStatusBoletoGeradoPeloServico(this DocOrInstallment docOrInstallment, bool saved)
        {
            string companyDb = $"\"{docOrInstallment.CompanyDb}\"";

            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
            }

            // Same statement shape as UpdateStatusBoeSavedInSbo, but it sets the service-generated
            // BOE flag.
            string command = $@"Update {companyDb}.O{DocumentObjectType.GetTableNameSufix(docOrInstallment.BoeDocTypeEnum)} 
                            SET ""{UserFieldBoletoGeradoPeloServico}"" = {saved.To<int>()}
                            WHERE ""DocEntry"" = {docOrInstallment.DocEntry}";

            Connection.Instance.SqlServerExecute(command);
        }

        public static void UpdateStatusPrintDanfeInSbo(this DocOrInstallment docOrInstallment, bool danfePrinted)
        {

            string companyDb = $"\"{docOrInstallment.CompanyDb}\"";
            // Names the null-coalescing function for each engine: IFNULL on HANA and Isnull on SQL
            // Server.
            string funcName = "IFNULL(";

            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
                funcName = "Isnull(";
            }

            // The print counter is incremented in SQL, so NULL becomes 1 and 2 becomes 3, while
            // the printed flag is set in the same statement.
            string command = $@"Update {companyDb}.O{DocumentObjectType.GetTableNameSufix(docOrInstallment.BoeDocTypeEnum)} 
                            SET 
                                ""{UserFieldDanfePrintedByService}"" = {danfePrinted.To<int>()},
                                ""{UserFiledNrImpressaoNfe}""        ={funcName}""{UserFiledNrImpressaoNfe}"",0) + 1

                            WHERE ""DocEntry"" = {docOrInstallment.DocEntry}";

            Connection.Instance.SqlServerExecute(command);
        }

        public static void UpdateStatusDocSbo(this DocOrInstallment docOrInstallment, int statusBoe, int statusDanfe, int statusXml)
        {
            var companyDb = $"\"{docOrInstallment.CompanyDb}\"";

            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
            }

            // All three status columns are overwritten together, so a caller changing one must
            // pass the current values of the other two, for example those read by GetStatusDocSbo.
            var command = $@"Update {companyDb}.O{DocumentObjectType.GetTableNameSufix(docOrInstallment.BoeDocTypeEnum)} 
                            SET ""{UserFieldBoe}"" = {statusBoe}, 
                                ""{UserFieldDanfe}"" = {statusDanfe}, 
                                ""{UserFieldXml}"" = {statusXml} 
                            WHERE ""DocEntry"" = {docOrInstallment.DocEntry}";

            Connection.Instance.SqlServerExecute(command);
        }

        public static void UpdateAttemptToGenerateBoeDocSbo(this DocOrInstallment docOrInstallment)
        {
            var companyDb = $"\"{docOrInstallment.CompanyDb}\"";

            if (!Connection.Instance.IsHana)
            {
                companyDb += ".";
            }

            // The new count is the in-memory AttemptToGenerateBoe plus one rather than an
            // increment in SQL: a value of 2 loaded earlier writes 3, and calling again on the
            // same item writes 3 again. The ObjType condition also restricts the update to the
            // item's document type.
            var command = $@"Update {companyDb}.O{DocumentObjectType.GetTableNameSufix(docOrInstallment.BoeDocTypeEnum)} 
                            SET ""{UserFieldNrTentaGerarBoleto}"" = {docOrInstallment.AttemptToGenerateBoe + 1}                                
                            WHERE ""DocEntry"" = {docOrInstallment.DocEntry}
                            AND   ""ObjType"" = {(int)docOrInstallment.BoeDocTypeEnum}";

            Connection.Instance.SqlServerExecute(command);
        }
    }
}
