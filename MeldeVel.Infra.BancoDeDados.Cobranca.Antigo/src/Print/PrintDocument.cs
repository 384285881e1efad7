/*
 * Builds and runs the query that lists business documents, or their individual installments, for
 * printing and for bill-of-exchange (boleto) and e-mail processing, then post-processes the
 * returned DataTable. Callers fill the filter properties and ObjTypes, then call GetDocuments.
 * GetDocuments builds one inner query per selected document type with GetTableQueryDocs or
 * GetTableQueryInstallments, generates dialect-specific SQL and runs it. Both builders add
 * computed columns as raw SQL subqueries (slip counts, creation and send dates, print and e-mail
 * counts, NFSe number), and these share GetDocAndBoeClausula to link slips to a document or an
 * installment. GetTableQueryDocs can also pass back, through a ref string, a status-sum expression
 * that GetDocuments puts into the generated SQL, and on the interactive path the rows are then
 * filtered by slip state, sorted and given derived flag columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ServiceEnum;

using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.DI.SqlDialects;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Print
{
    /// <summary>
    /// Holds the filter state for one listing and the query builders that read it. Every builder
    /// reads Company, so Company must be set before GetDocuments runs; the service path can replace
    /// it on each call.
    /// </summary>
    public class PrintDocument
    {
        #region Fields
        /// <summary>
        /// Compared against the document CANCELED column in both builders, so only rows whose flag
        /// equals "N" are listed.
        /// </summary>
        private const string CanceledNao = "N";
        #endregion
        #region Inner Class
        #region Names
        /// <summary>
        /// Column names used both as SQL aliases for computed columns and as DataTable column keys
        /// in GetDocuments. Entries that point at Document, Installment or BillOfExchange names
        /// keep the result columns aligned with those tables.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Sel = "Sel";
            public static readonly string Group = "Group";
            public static readonly string Printed = Document.FieldsName.Printed;
            public static readonly string NrImpressaoNfeNfse = "U_NrImpressaoNfe";
            public static readonly string NumAtCard = Document.FieldsName.NumAtCard;
            public static readonly string DocEntry = Document.FieldsName.DocEntry;
            public static readonly string InstlmntID = Installment.FieldsName.InstlmntID;
            public static readonly string Serial = Document.FieldsName.Serial;
            public static readonly string ObjType = Document.FieldsName.ObjType;
            public static readonly string DateCreate = BillOfExchange.FieldsName.DateCreate;
            public static readonly string TaxDate = Document.FieldsName.TaxDate;
            public static readonly string DocDueDate = Document.FieldsName.DocDueDate;
            public static readonly string DueDate = Installment.FieldsName.DueDate;
            public static readonly string PeyMethod = Document.FieldsName.PeyMethod;
            public static readonly string Installments = Document.FieldsName.Installmnt;
            public static readonly string QuantityBoe = "QuantityBoe";
            public static readonly string CardCode = Document.FieldsName.CardCode;
            public static readonly string CardName = Document.FieldsName.CardName;
            public static readonly string Uf = BusinessPartner.FieldsName.State1;
            public static readonly string Model = Document.FieldsName.Model;
            public static readonly string InsTotal = Installment.FieldsName.InsTotal;
            public static readonly string DocTotal = Document.FieldsName.DocTotal;
            public static readonly string BoeClosed = "BoeClosed";
            public static readonly string NumberOfPrints = BillOfExchange.FieldsName.NumberOfPrints;
            public static readonly string NumberOfEmailSent = BillOfExchange.FieldsName.NumberOfEmailSent;
            public static readonly string PrintedBoe = "PrintedBoe";
            public static readonly string GenerateBoe = "GenerateBoe";
            public static readonly string DataDeEnvio = BillOfExchange.FieldsName.DataDeEnvio;
            public static readonly string QtdeParcelaGeraBoleto = "QtdeParcelaGeraBoleto";
            public static readonly string NumeroNfse = "NumeroNfse";
        }
        /// <summary>
        /// Captions paired with the FieldsName entries when computed TableAdapterFields are
        /// created. GenerateBoe's caption reads as "does not generate slip", so a value of 1 in
        /// that column means no slip is to be generated.
        /// </summary>
        public struct Description
        {
            public static readonly string Sel = "Sel";
            public static readonly string Group = "Agrupar";
            public static readonly string Printed = "NFe / NFSe Impressa";
            public static readonly string NrImpressaoNfeNfse = "Nº Impressão da NFE / NFSe";
            public static readonly string NumAtCard = "Nº de Referência do Cliente";
            public static readonly string DocEntry = Document.Description.DocEntry;
            public static readonly string InstlmntID = Installment.Description.InstlmntID;
            public static readonly string Serial = Document.Description.Serial;
            public static readonly string ObjType = Document.Description.ObjType;
            public static readonly string DateCreate = BillOfExchange.FieldsDescription.DateCreate;
            public static readonly string TaxDate = Document.Description.DocDate;
            public static readonly string DocDueDate = Document.Description.DocDueDate;
            public static readonly string DueDate = Installment.Description.DueDate;
            public static readonly string PeyMethod = Document.Description.PeyMethod;
            public static readonly string Installments = "Parcelas";
            public static readonly string QuantityBoe = "Boletos";
            public static readonly string CardCode = Document.Description.CardCode;
            public static readonly string CardName = Document.Description.CardName;
            public static readonly string Uf = "UF";
            public static readonly string Model = Document.Description.Model;
            public static readonly string InsTotal = Installment.Description.InsTotal;
            public static readonly string DocTotal = Document.Description.DocTotal;
            public static readonly string NumberOfPrints = BillOfExchange.FieldsDescription.NumberOfPrints;
            public static readonly string NumberOfEmailSent = BillOfExchange.FieldsDescription.NumberOfEmailSent;
            public static readonly string PrintedBoe = "Boleto Impresso";
            public static readonly string GenerateBoe = "Não gera boleto";
            public static readonly string DataDeEnvio = BillOfExchange.FieldsDescription.DataDeEnvio;
            public static readonly string QtdeParcelaGeraBoleto = "Qtde Parcelas Gera Boleto";
            public static readonly string NumeroNfse = "Número da Nfse";
        }
        #endregion
        #endregion
        #region Propriedades
        /// <summary>
        /// Supplies CompanyDb for every table object, plus the service settings read by
        /// GetTableQueryDocs: start date, attempt limit, branch and e-mail flags.
        /// </summary>
        public CompanyLocal Company { get; set; }
        /// <summary>
        /// Empty or null adds no customer filter.
        /// </summary>
        public string CardCode { get; set; }
        /// <summary>
        /// Both builders filter DocDate with these values; the per-document builder does so only
        /// when both ends are set.
        /// </summary>
        public DateTime? DocDateStart { get; set; }
        public DateTime? DocDateEnd { get; set; }
        /// <summary>
        /// A value of 0 is turned into null at the start of GetDocuments, so 0 and null both mean
        /// no DocEntry filter.
        /// </summary>
        public int? DocEntry { get; set; }
        /// <summary>
        /// Follows the same zero-to-null rule as DocEntry.
        /// </summary>
        public int? Serial { get; set; }
        /// <summary>
        /// None adds no filter; Yes or No filters the document Printed column by its yes/no string.
        /// </summary>
        public eYesNo Printed { get; set; }
        public eYesNo PrintedBoe { get; set; }
        public int NrImpressaoNfeNFse { get; set; }
        /// <summary>
        /// Filters rows after the query has run. None keeps every row, No keeps rows with no slips
        /// or too few, and Yes keeps rows with at least one slip (see GetDocuments).
        /// </summary>
        public eYesNo BoeCreated { get; set; }
        public StatusGenericServiceEnum SendBoeEmail { get; set; }
        public StatusGenericServiceEnum SendDanfeEmail { get; set; }
        public StatusGenericServiceEnum SendXmlEmail { get; set; }
        /// <summary>
        /// This value is written into both the Sel and Group columns of every row, as 1 for true
        /// and 0 for false.
        /// </summary>
        public bool Sel { get; set; }
        /// <summary>
        /// None adds no model filter.
        /// </summary>
        public eDocumentModelID Model { get; set; }
        /// <summary>
        /// Must hold at least one entry before GetDocuments is called, or it throws. Each entry
        /// becomes one inner query.
        /// </summary>
        public List<BoeDocTypeEnum> ObjTypes { get; set; }
        /// <summary>
        /// PayMethod and PrjCode each add a filter only when they are non-empty.
        /// </summary>
        public string PayMethod { get; set; }
        public string PrjCode { get; set; }
        /// <summary>
        /// Selects the per-installment query, which returns one row per installment, instead of the
        /// per-document query. It also changes how slips are matched to rows and how the rows are
        /// sorted.
        /// </summary>
        public bool ShowINstallments { get; set; }
        /// <summary>
        /// Only values above 0 add a branch filter.
        /// </summary>
        public int BplId { get; set; }
        /// <summary>
        /// When set and PrintDanfe is false, the list is limited to open documents with a positive
        /// total. On the per-document query this applies only when the call does not come from the
        /// service.
        /// </summary>
        public Parameter Parametros { get; set; }
        public eYesNo GenerateBoe { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// Starts with an empty ObjTypes list, so document types must be added before GetDocuments
        /// is called.
        /// </summary>
        public PrintDocument(CompanyLocal pCompany)
        {
            ObjTypes = new List<BoeDocTypeEnum>();
            Company = pCompany;
        }
        /// <summary>
        /// Obtem a lista de documentos
        /// </summary>
        /// <param name="invokeByService">se foi chamado pelo Service</param>
        /// <param name="companyLocal">empresa que que sera filtrade na consulta</param>
        /// <param name="process">O processo que esta sendo executado</param>
        public DataTable GetDocuments(bool invokeByService = false, CompanyLocal companyLocal = null, ProcessGenericServiceEnum process = ProcessGenericServiceEnum.None, int numberOfRecords = 0)
        {
            // Zero and null are treated alike so that the builders, which test only for null, skip
            // these filters when the value is 0.
            if (DocEntry == 0)
            {
                DocEntry = null;
            }
            if (Serial == 0)
            {
                Serial = null;
            }
            // Fails fast with an exception when no document type was chosen, before any SQL is
            // built.
            CheckIfSelObjTypes();
            // Outer query over alias T_AL that selects all fields. Each type's query is added
            // below as an inner query, so one statement covers every selected type. Top limits the
            // row count only when numberOfRecords is non-zero.
            TableQuery tq = new TableQuery { Fields = { AllFields = true }, Alias = "T_AL" };
            if (numberOfRecords != 0)
            {
                tq.Top = numberOfRecords;
            }
            String sqlCompareStatus = String.Empty;
            // Company is replaced before the loop because both builders read it for database
            // names, filters and service settings.
            if (invokeByService && companyLocal != null) Company = companyLocal;

            // The foreach converts each BoeDocTypeEnum entry to eDocumentObjectType.
            // sqlCompareStatus is passed by ref across iterations and depends only on Company
            // flags, DocEntry and process, so every type that sets it writes the same text.
            foreach (eDocumentObjectType objType in ObjTypes)
            {
                // ShowINstallments decides the builder. The per-installment builder does not touch
                // the status expression, so sqlCompareStatus stays empty on that path.
                TableQuery t = ShowINstallments ? GetTableQueryInstallments(objType) : GetTableQueryDocs(objType, ref sqlCompareStatus, invokeByService, process);
                tq.InternalQuery.Add(t);
            }

            // The generator returns the SQL text in Item1 and the parameters for its QueryParams
            // in Item2.
            ISqlQueryGenerator queryGenerator = SqlDialectFactory.Generator;
            Tuple<string, List<TableAdapterField>> sql = queryGenerator.GetSelectStatment(tq); ;
            // When GetTableQueryDocs produced a status expression, the CompareStatusService column
            // that the generator emitted for T0 is replaced by that expression in parentheses. The
            // quoting searched for differs by dialect: double quotes on Hana, brackets on SQL
            // Server. With both DANFE and XML e-mail enabled, the result is ( + T0."danfe status"
            // + T0."xml status" ), the sum of the two statuses.
            var query = !String.IsNullOrEmpty(sqlCompareStatus)
                ? Connection.Instance.IsHana
                                ? sql.Item1.Replace("\"T0\".\"CompareStatusService\"", "( " + sqlCompareStatus + " )")
                                : sql.Item1.Replace("[T0].[CompareStatusService]", "( " + sqlCompareStatus + " )")
                : sql.Item1;
            // Runs the final SQL with the generated parameters. The result has one row per
            // document, or per installment, across all selected types.
            DataTable dt = Connection.Instance.SqlServerQuery(query, sql.Item2);
            // Service callers get the query rows without BoeCreated filtering, sorting or
            // recomputed flag columns. Only slip generation trims the rows further.
            if (invokeByService)
            {
                if (process == ProcessGenericServiceEnum.GenereteBoe)
                {
                    // Clone copies the schema without any rows, so only the rows imported below
                    // are returned.
                    DataTable dtGenereteBoe = dt.Clone();
                    var rows = dt.AsEnumerable().Select(obj => obj);
                    foreach (var dataRow in rows)
                    {
                        // A row is kept only if there are more installments than slips, and also
                        // more installments flagged to generate a slip than slips. Example: 3
                        // installments, 2 flagged and 1 slip give 3 > 1 and 2 > 1, so the row is
                        // kept. With 2 slips, 2 > 2 fails and the row is dropped.
                        if (dataRow[PrintDocument.FieldsName.Installments].To<int>() > dataRow[PrintDocument.FieldsName.QuantityBoe].To<int>() &&
                            dataRow[PrintDocument.FieldsName.QtdeParcelaGeraBoleto].To<int>() > dataRow[PrintDocument.FieldsName.QuantityBoe].To<int>())
                        {
                            dtGenereteBoe.ImportRow(dataRow);
                        }
                    }
                    return dtGenereteBoe;
                }
                else
                {
                    // Every other service process gets all rows exactly as queried.
                    return dt;
                }
            }
            else
            {
                // Rows are updated in dt and then copied into this empty clone, in the order and
                // with the filtering chosen below.
                DataTable dataTable = dt.Clone();
                // With BoeCreated None no row is dropped; the rows are only ordered and have their
                // flag columns recomputed.
                if (BoeCreated == eYesNo.None)
                {
                    if (ShowINstallments)
                    {
                        // Rows are sorted by document, then by installment. InstlmntID is read as
                        // short, so the column must come back as a 16-bit integer or Field throws.
                        var rows = dt.AsEnumerable()
                                  .OrderBy(obj => obj.Field<int>(PrintDocument.FieldsName.DocEntry))
                                  .ThenBy(obj => obj.Field<short>(PrintDocument.FieldsName.InstlmntID));
                        foreach (var row in rows)
                        {
                            // Printed becomes 1 when the NFe/NFSe print counter is above 0.
                            // PrintedBoe becomes 1 when the summed slip print count is above 0.
                            // Both replace the values the builders selected.
                            row[PrintDocument.FieldsName.Printed] = row[PrintDocument.FieldsName.NrImpressaoNfeNfse].To<int>() > 0 ? true.To<short>() : false.To<short>();
                            row[PrintDocument.FieldsName.PrintedBoe] = row[PrintDocument.FieldsName.NumberOfPrints].To<int>() > 0 ? true.To<short>() : false.To<short>();
                            // GenerateBoe is 1 (no slip to generate) when the total is 0 or less,
                            // when the document is not open, or when no installment is flagged to
                            // generate a slip. Example: a total of 500, open status and
                            // QtdeParcelaGeraBoleto 0 give 1; the same document with 2 flagged
                            // installments gives 0.
                            row[PrintDocument.FieldsName.GenerateBoe] = row[PrintDocument.FieldsName.DocTotal].To<int>() <= 0 || row[Document.FieldsName.DocStatus].To<string>() != DocStatus.ToDocStatusString(eDocStatus.Open) || row[PrintDocument.FieldsName.QtdeParcelaGeraBoleto].To<int>() <= 0 ? true.To<short>() : false.To<short>();
                            // ImportRow copies the row's current values, including the flags just
                            // set, into dataTable.
                            dataTable.ImportRow(row);
                        }
                        dt = dataTable;
                        return dt;
                    }
                    else
                    {
                        // Per-document rows have no installment id, so they are sorted by DocEntry
                        // alone.
                        var rows = dt.AsEnumerable()
                                  .OrderBy(obj => obj.Field<int>(PrintDocument.FieldsName.DocEntry));
                        foreach (var row in rows)
                        {
                            // Applies the same flag rules as the per-installment branch, here to
                            // whole documents.
                            row[PrintDocument.FieldsName.Printed] = row[PrintDocument.FieldsName.NrImpressaoNfeNfse].To<int>() > 0 ? true.To<short>() : false.To<short>();
                            row[PrintDocument.FieldsName.PrintedBoe] = row[PrintDocument.FieldsName.NumberOfPrints].To<int>() > 0 ? true.To<short>() : false.To<short>();
                            row[PrintDocument.FieldsName.GenerateBoe] = row[PrintDocument.FieldsName.DocTotal].To<int>() <= 0 || row[Document.FieldsName.DocStatus].To<string>() != DocStatus.ToDocStatusString(eDocStatus.Open) || row[PrintDocument.FieldsName.QtdeParcelaGeraBoleto].To<int>() <= 0 ? true.To<short>() : false.To<short>();
                            dataTable.ImportRow(row);
                        }
                        dt = dataTable;
                        return dt;
                    }
                }
                else if (ShowINstallments)
                {
                    // Per installment, No keeps installments with no linked slip and Yes keeps
                    // those with at least one.
                    var rows = dt.AsEnumerable()
                              .Where(obj=> BoeCreated == eYesNo.No
                                                ? obj.Field<int>(PrintDocument.FieldsName.QuantityBoe) == 0
                                                : obj.Field<int>(PrintDocument.FieldsName.QuantityBoe) > 0)
                              .OrderBy(obj => obj.Field<int>(PrintDocument.FieldsName.DocEntry))
                              .ThenBy(obj => obj.Field<short>(PrintDocument.FieldsName.InstlmntID));
                    foreach (var row in rows)
                    {
                        row[PrintDocument.FieldsName.Printed] = row[PrintDocument.FieldsName.NrImpressaoNfeNfse].To<int>() > 0 ? true.To<short>() : false.To<short>();
                        row[PrintDocument.FieldsName.PrintedBoe] = row[PrintDocument.FieldsName.NumberOfPrints].To<int>() > 0 ? true.To<short>() : false.To<short>();
                        row[PrintDocument.FieldsName.GenerateBoe] = row[PrintDocument.FieldsName.DocTotal].To<int>() <= 0 || row[Document.FieldsName.DocStatus].To<string>() != DocStatus.ToDocStatusString(eDocStatus.Open) || row[PrintDocument.FieldsName.QtdeParcelaGeraBoleto].To<int>() <= 0 ? true.To<short>() : false.To<short>();
                        dataTable.ImportRow(row);
                    }
                    dt = dataTable;
                    return dt;
                }
                else
                {
                    // Per document, No keeps documents whose slips are fewer than both the
                    // installment count and the flagged installment count. A document with 3
                    // installments, 2 flagged and 1 slip stays listed; with 2 slips it drops out.
                    // Yes keeps documents with any slip, and Installments is read as short here.
                    var rows = dt.AsEnumerable()
						      .Where(obj => BoeCreated == eYesNo.No
												? obj.Field<int>(PrintDocument.FieldsName.QuantityBoe) < obj.Field<short>(PrintDocument.FieldsName.Installments) && obj.Field<int>(PrintDocument.FieldsName.QuantityBoe) < obj.Field<int>(PrintDocument.FieldsName.QtdeParcelaGeraBoleto)
												: obj.Field<int>(PrintDocument.FieldsName.QuantityBoe) > 0)
								      .OrderBy(obj => obj.Field<int>(PrintDocument.FieldsName.DocEntry));
                    foreach (var row in rows)
                    {
                        row[PrintDocument.FieldsName.Printed] = row[PrintDocument.FieldsName.NrImpressaoNfeNfse].To<int>() > 0 ? true.To<short>() : false.To<short>();
                        row[PrintDocument.FieldsName.PrintedBoe] = row[PrintDocument.FieldsName.NumberOfPrints].To<int>() > 0 ? true.To<short>() : false.To<short>();
                        row[PrintDocument.FieldsName.GenerateBoe] = row[PrintDocument.FieldsName.DocTotal].To<int>() <= 0 || row[Document.FieldsName.DocStatus].To<string>() != DocStatus.ToDocStatusString(eDocStatus.Open) || row[PrintDocument.FieldsName.QtdeParcelaGeraBoleto].To<int>() <= 0 ? true.To<short>() : false.To<short>();
                        dataTable.ImportRow(row);
                    }
                    dt = dataTable;
                    return dt;
                }
            }
        }

        /// <summary>
        /// Throws a plain Exception whose message says the document types are invalid or not
        /// selected.
        /// </summary>
        private void CheckIfSelObjTypes()
        {
            if (ObjTypes.Count == 0)
                throw new Exception("Tipos de documentos inválido ou não selecionado!");
        }

        #region GetQueryTable
        /// <summary>
        /// Retorna a table query que sera usada para consultar os dados para a impressão, sem visualzação por Parcela
        /// </summary>
        /// <param name="pObjType">Tipo do documento que sera vinculado a query</param>
        /// <param name="sqlCompareStatus">Recebe dados referente ao nofluxo de cancelamento do serviço</param>
        /// <param name="invokeByService">Se é chamado pelo Service</param>
        /// <param name="process">O processo do serviço</param>
        private TableQuery GetTableQueryDocs(eDocumentObjectType pObjType, ref string sqlCompareStatus, bool invokeByService = false, ProcessGenericServiceEnum process = ProcessGenericServiceEnum.None)
        {
            // Builds the per-document query for one document type: document table T0 joined to
            // model table T2 and business partner table T4. It selects header columns, service
            // status columns and raw subquery columns for slips and the NFSe, and user filters
            // come from the properties. When invokeByService is true, further filters depend on
            // process and Company, and for e-mail sending the status sum is returned through
            // sqlCompareStatus.
            Document doc = new Document(Company.CompanyDb, pObjType);
            BusinessPartner businessPartner = new BusinessPartner(Company.CompanyDb);
			// Slip table object whose FullTableName() the subquery builders use. It is not joined.
			BillOfExchange boe = DbMeldeVel.CreateObject<BillOfExchange>();
            TableQuery docQuery = new TableQuery(doc, alias: "T0");
            DocumentModel modle = new DocumentModel(Company.CompanyDb);
            TableQuery table = new TableQuery(modle, alias: "T2");
            TableQuery tableBusinessPartner = new TableQuery(businessPartner, alias: "T4");
            // User-defined document header columns, addressed by their U_ names. Most are
            // selected, and several are reused below as service filter targets.
            TableAdapterField boeServiceStatus = new TableAdapterField("U_BoeServiceStatus", "BoeServiceStatus", 20, DbType.Int32);
            TableAdapterField danfeServiceStatus = new TableAdapterField("U_DanfeServiceStatus", "DanfeServiceStatus", 20, DbType.Int32);
            TableAdapterField xmlServiceStatus = new TableAdapterField("U_XmlServiceStatus", "XmlServiceStatus", 20, DbType.Int32);
            TableAdapterField boeSavedByService = new TableAdapterField("U_BoeSavedByService", "U_BoeSavedByService", DbType.Boolean);
            TableAdapterField nrTentaGerarBoleto = new TableAdapterField("U_NrTentaGerarBoleto", "U_NrTentaGerarBoleto", 20, DbType.Int32);
            TableAdapterField danfePrintedByServ = new TableAdapterField("U_DanfePrintedByServ", "U_DanfePrintedByServ", DbType.Boolean);
            TableAdapterField generateBoeByServ = new TableAdapterField("U_GenerateBoeByServ", "U_GenerateBoeByServ", DbType.Boolean);
            TableAdapterField boletoGeradoServ = new TableAdapterField("U_BoletoGeradoServ", "Boleto Gerado pelo Serviço", DbType.Boolean);
            // The NFe/NFSe print counter, selected under its alias. The Printed column is derived
            // from it.
            TableAdapterField nrImpressaoNfeNfse = new TableAdapterField(PrintDocument.FieldsName.NrImpressaoNfeNfse,PrintDocument.Description.NrImpressaoNfeNfse, DbType.Int32);
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocEntry));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.NumAtCard));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Serial));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.SeriesStr));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.TaxDate));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocDate));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocDueDate));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.CardCode));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.CardName));
            // State1 comes from partner table T4, joined below, and is returned as the UF column.
            docQuery.Fields.Add(businessPartner.GetTableField(BusinessPartner.FieldsName.State1));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Model));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocTotal));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.ObjType));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.PeyMethod));
            // Project is added as raw SQL so that a null project comes back as an empty string.
            // The T0 column is quoted with double quotes on Hana and with brackets on SQL Server.
            TableAdapterField field = new TableAdapterField(Document.FieldsName.Project, Document.Description.Project, 200, DbType.AnsiString);
            field.FieldType = eFieldType.Raw;
            field.Value = Connection.Instance.IsHana ?
                "IFNUll(T0.\"" + Document.FieldsName.Project + "\", '')" :
                "ISNULL(T0.[" + Document.FieldsName.Project + "], '')";
            docQuery.Fields.Add(field);
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Installmnt));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocStatus));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.BPLId));
            docQuery.Fields.Add(boeServiceStatus);
            docQuery.Fields.Add(danfeServiceStatus);
            docQuery.Fields.Add(xmlServiceStatus);
            docQuery.Fields.Add(boeSavedByService);
            docQuery.Fields.Add(nrTentaGerarBoleto);
            docQuery.Fields.Add(danfePrintedByServ);
            docQuery.Fields.Add(nrImpressaoNfeNfse);
            docQuery.Fields.Add(boletoGeradoServ);
            // Adds the number of installments flagged to generate a slip, summed from this type's
            // installment table.
            this.AddFieldQtdeParcelaGeraBoleto(pObjType, docQuery);
            // T2 supplies AbsEntry for the join and NfmCode. NfmCode is also added to the document
            // query's column list.
            table.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.AbsEntry));
            table.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.NfmCode));
            docQuery.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.NfmCode));
            TableAdapterField docEntryColumn = doc.Collumns[Document.FieldsName.DocEntry];
            // Left empty because this query has no installment join. GetDocAndBoeClausula reads it
            // only when ShowINstallments is true, and GetDocuments uses this builder only when
            // ShowINstallments is false.
            TableAdapterField installmentIdField = new TableAdapterField();
            // Each call adds one raw subquery column keyed by T0's DocEntry, in this order:
            // earliest slip creation date, slip count, earliest send date, e-mail count, print
            // count, then the NFSe number.
            AddDateCreateBoeInstalmmentField(pObjType, docEntryColumn, installmentIdField, docQuery, boe);
            AddQuantityBoeField(pObjType, docEntryColumn, installmentIdField, docQuery, boe);
            AddDataDeEnvio(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddQuantityEmailSent(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddQuantityOfPrints(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddNumeroNfse(docQuery, pObjType);
            // Sel and Group both start from the Sel property, with Convert.ToInt16 giving 1 for
            // true and 0 for false.
            TableAdapterField sel = new TableAdapterField(PrintDocument.FieldsName.Sel, PrintDocument.Description.Sel, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = string.Format("cast({0} as smallint)", Convert.ToInt16(Sel)) };
            docQuery.Fields.Add(sel);
            TableAdapterField group = new TableAdapterField(PrintDocument.FieldsName.Group, PrintDocument.Description.Group, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = string.Format("cast({0} as smallint)", Convert.ToInt16(Sel)) };
            docQuery.Fields.Add(group);
            // Derived in SQL from the NFe/NFSe print counter, where 0 gives 0 and any other value
            // gives 1. The interactive path in GetDocuments recomputes it.
            TableAdapterField printed = new TableAdapterField(PrintDocument.FieldsName.Printed, PrintDocument.Description.Printed, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = "cast(case T0." + "\"" + PrintDocument.FieldsName.NrImpressaoNfeNfse + "\"" + "  when 0 then 0 else 1 end as smallint)" };
            docQuery.Fields.Add(printed);
            // These columns start as 0. The interactive path fills them from print counts and
            // document state, while service callers receive them as 0.
            TableAdapterField printedBoe = new TableAdapterField(PrintDocument.FieldsName.PrintedBoe, PrintDocument.Description.PrintedBoe, DbType.Boolean) { FieldType = eFieldType.Raw, Value = "cast(0 as smallint)" };
            docQuery.Fields.Add(printedBoe);
            TableAdapterField generateBoe = new TableAdapterField(PrintDocument.FieldsName.GenerateBoe, PrintDocument.Description.GenerateBoe, DbType.Boolean) { FieldType = eFieldType.Raw, Value = "cast(0 as smallint)" };
            docQuery.Fields.Add(generateBoe);
            // Optional filters, each applied only when its property is set: customer, document
            // date range, serial, entry, printed flag, model, payment method, project and branch.
            if (!String.IsNullOrEmpty(CardCode))
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.CardCode), CardCode));
            // The date filter needs both ends; a start date on its own is ignored here.
            if (DocDateEnd != null && DocDateStart != null)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.DocDate), DocDateStart.Value, DocDateEnd.Value));
            if (Serial != null)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Serial), Serial));
            if (DocEntry != null)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.DocEntry), DocEntry));
            if (Printed != eYesNo.None)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Printed), YesNoClass.ToYesNoString(Printed)));
            if (Model != eDocumentModelID.None)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Model), DocumentModelID.ToInt32(Model)));
            if (!String.IsNullOrEmpty(PayMethod))
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.PeyMethod), PayMethod));
            if (!String.IsNullOrEmpty(PrjCode))
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Project), PrjCode));
            if (BplId > 0)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.BPLId), BplId));
            // When parameters are present and DANFE printing is disabled, the interactive list
            // shows only open documents whose total is above 0.
            if (Parametros != null)
                if (!Parametros.PrintDanfe && !invokeByService)
                {
                    docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.DocTotal], eCondition.Greater, 0));
                    docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.DocStatus], DocStatus.ToDocStatusString(eDocStatus.Open)));
                }
            // Canceled documents are excluded on every call.
            docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.CANCELED], eCondition.Equals, CanceledNao));
            // Joins T2 on document Model equal to the model's AbsEntry. Value1Column makes the
            // comparison against a column rather than a value.
            var qpFromDocumentModel = new QueryParam(doc.Collumns[Document.FieldsName.Model]) { Value1Column = new QueryParam(modle.Collumns[DocumentModel.FieldsName.AbsEntry]) };
            docQuery.Joins.Add(
                new Join(table, new WhereCollection(qpFromDocumentModel)));
            // Joins T4 on CardCode, which supplies the State1 (UF) column.
            QueryParam qpFromBusinessPartner = new QueryParam(doc.Collumns[Document.FieldsName.CardCode])
            {
                Value1Column = new QueryParam(businessPartner.Collumns[BusinessPartner.FieldsName.CardCode])
            };
            docQuery.Joins.Add(new Join(tableBusinessPartner, new WhereCollection(qpFromBusinessPartner)));

            // Interactive callers stop here; everything below applies only to the service.
            if (!invokeByService) return docQuery;

            #region Invoked By Service
            // When no specific document is requested, the service looks only at documents dated on
            // or after the company's start date, if one is set.
            if ((DocEntry == null || DocEntry == 0) && Company.DateDocOrBoeStart > DateTime.MinValue)
                docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.DocDate], eCondition.GreaterOrEqual, Company.DateDocOrBoeStart));
            // SendEmail and PrintDanfe are the processes that select documents at or past the
            // attempt limit rather than under it.
            var noAttempt = new List<ProcessGenericServiceEnum>() { ProcessGenericServiceEnum.SendEmail, ProcessGenericServiceEnum.PrintDanfe };
            // Example with AttemptToGenerateBoe 3: a document with 2 attempts is picked for slip
            // generation (2 < 3) but not for e-mail or DANFE printing, and a document with 3
            // attempts is the reverse. Both filters are skipped when a DocEntry is given or the
            // limit is 0.
            if (Company.AttemptToGenerateBoe > 0 && (DocEntry == null || DocEntry == 0) && !noAttempt.Contains(process))
                docQuery.Where.Add(new QueryParam(nrTentaGerarBoleto, eCondition.Less, Company.AttemptToGenerateBoe));

            if (Company.AttemptToGenerateBoe > 0 && (DocEntry == null || DocEntry == 0) && noAttempt.Contains(process))
                docQuery.Where.Add(new QueryParam(nrTentaGerarBoleto, eCondition.GreaterOrEqual, Company.AttemptToGenerateBoe));

            // The company's own branch is applied in addition to the BplId property filter above.
            if (Company.BPLId > 0)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.BPLId), eCondition.Equals, Company.BPLId));
            // Slip generation skips documents whose slip the service has already saved, whose
            // service generation flag is off, or whose slip the service has already generated.
            if (process == ProcessGenericServiceEnum.GenereteBoe)
            {
                docQuery.Where.Add(new QueryParam(boeSavedByService, eCondition.NotEquals, true.To<int>()));
            }
            if (process == ProcessGenericServiceEnum.GenereteBoe)
            {
                docQuery.Where.Add(new QueryParam(generateBoeByServ, eCondition.NotEquals, false.To<int>()));
                docQuery.Where.Add(new QueryParam(boletoGeradoServ, eCondition.NotEquals, true.To<int>()));
            }
            // DANFE printing skips documents the service has already printed.
            if (process == ProcessGenericServiceEnum.PrintDanfe)
                docQuery.Where.Add(new QueryParam(danfePrintedByServ, eCondition.NotEquals, true.To<int>()));
            // Only the SendEmail process, with at least one e-mail flag enabled, reaches this
            // block, and the block returns the query at its end.
            if (((Company.SendBoeInEmail || Company.SendDANFEInEmail || Company.SendXmlInEmail) && process == ProcessGenericServiceEnum.SendEmail))
            {
                // Custom field whose name the generator emits as a marker column; GetDocuments
                // later replaces it with the status-sum text built in Value.
                TableAdapterField compareStatusService = new TableAdapterField("CompareStatusService", "CompareStatusService", 19, DbType.Int32)
                {
                    FieldType = eFieldType.Custom
                };
                String inExpression = String.Empty;
                // For DANFE e-mails, excludes documents whose DANFE status is already sent, failed
                // or canceled, and starts the status sum with the DANFE status column. The block
                // is skipped when a DocEntry is given.
                if (Company.SendDANFEInEmail && process == ProcessGenericServiceEnum.SendEmail && (DocEntry == null || DocEntry == 0))
                {
                    docQuery.Where.Add(new QueryParam(danfeServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.Sended));
                    docQuery.Where.Add(new QueryParam(danfeServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.SendError));
                    docQuery.Where.Add(new QueryParam(danfeServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.Canceled));
                    // inExpression gets the digits of the Canceled value once per enabled block,
                    // so with both blocks those digits appear twice in a row. The final filter
                    // compares the status sum against that text.
                    inExpression += ((int)StatusGenericServiceEnum.Canceled).ToString();
                    compareStatusService.Value = " + T0." + "\"" + docQuery.Fields[danfeServiceStatus.Name].Name + "\"" + " ";
                }

                // Applies the same exclusions to the XML status. Its column is appended to the sum
                // when DANFE is also enabled; otherwise it starts the sum.
                if (Company.SendXmlInEmail && process == ProcessGenericServiceEnum.SendEmail && (DocEntry == null || DocEntry == 0))
                {
                    docQuery.Where.Add(new QueryParam(xmlServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.Sended));
                    docQuery.Where.Add(new QueryParam(xmlServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.SendError));
                    docQuery.Where.Add(new QueryParam(xmlServiceStatus, eCondition.NotEquals, (int)StatusGenericServiceEnum.Canceled));
                    inExpression += ((int)StatusGenericServiceEnum.Canceled).ToString();
                    if (Company.SendDANFEInEmail)
                        compareStatusService.Value = compareStatusService.Value + "+ T0." + "\"" + docQuery.Fields[xmlServiceStatus.Name].Name + "\"" + " ";
                    else
                        compareStatusService.Value = "+ T0." + "\"" + docQuery.Fields[xmlServiceStatus.Name].Name + "\"" + " ";
                }

                // Adds the sum-not-equal filter and passes the expression text to the caller. When
                // neither block ran, for example because a DocEntry was given, no filter is added
                // and sqlCompareStatus stays unchanged.
                if (!String.IsNullOrEmpty(inExpression))
                {
                    docQuery.Where.Add(new QueryParam(compareStatusService, eCondition.NotEquals, inExpression));
                    sqlCompareStatus = compareStatusService.Value.ToString();
                }
                // The e-mail branch returns here; the final return serves the other service
                // processes.
                return docQuery;
            }
            #endregion

            return docQuery;
        }

        /// <summary>
        /// Adiciona o campo que obtem o número da NFSe
        /// </summary>
        /// <param name="docQuery">docQuery que recebera as tableQuery necessarias</param>
        private void AddNumeroNfse(TableQuery docQuery, eDocumentObjectType pObjType)
        {
            // Adds the NumeroNfse column to every query, so the result schema is the same whether
            // or not the company uses NFSe integration.
            var numeroNfse = new TableAdapterField(PrintDocument.FieldsName.NumeroNfse, PrintDocument.Description.NumeroNfse, 20);

            // Without NFSe integration the column is a blank 20-character string.
            if (!Company.UseTaxNfse)
            {
                numeroNfse.FieldType = eFieldType.Raw;
                numeroNfse.Value = " cast(' ' as varchar(20))";
                docQuery.Fields.Add(numeroNfse);
            }

            else
            {
                // Hosted environments read from the company database, others from a fixed database
                // name. On SQL Server a dot is appended (giving db..table with the default
                // schema), Isnull is used and tables are read WITH (NOLOCK); Hana uses IFNULL
                // without hints.
                var tableNameTaxOne = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Company.CompanyDb : "\"SBO_TaxOne\"";
                var isNull = "IFNULL";
                var withNoLock = " ";
                if (!Connection.Instance.IsHana)
                {
                    tableNameTaxOne += ".";
                    isNull = "Isnull";
                    withNoLock = " with (nolock)";
                }

                // Takes the highest SerialNfSe among non-canceled records with StatusId 4 for this
                // document type and T0's DocEntry. The join on the entity table limits it to the
                // current company, whose name is escaped before it is embedded. The result is NULL
                // when no record matches.
                var sql = $@"(Select                           
                            Max(""Doc"".""SerialNfSe"")
                           from {tableNameTaxOne}.""Doc"" {withNoLock} 
                             inner join {tableNameTaxOne}.""Entidade"" as ""Ent""  {withNoLock} On ""Ent"".""CompanyDb"" = '{EscapeSqlLiteral(Company.CompanyDb)}' and ""Ent"".""ID"" = ""Doc"".""EntityId"" 
                           where ""DocType"" = {(int)pObjType} and ""DocEntry"" = T0.""DocEntry""
               and  ""Doc"".""StatusId"" =4
               and {isNull} (""Doc"".""IsCancel"",0)=0) ";

                numeroNfse.FieldType = eFieldType.Raw;
                numeroNfse.Value = "  " + sql + "   ";
                docQuery.Fields.Add(numeroNfse);
            }
        }

        /// <summary>
        /// Adds QtdeParcelaGeraBoleto: the number of the document's installments whose slip flag is
        /// set, with a null flag counted as 1. Example: flags 1, null and 0 give 1 + 1 + 0 = 2.
        /// </summary>
        private void AddFieldQtdeParcelaGeraBoleto(eDocumentObjectType pObjType, TableQuery docQuery)
        {
            // The company database name is quoted. On SQL Server the extra dot plus the "." added
            // below give "db"..table.
            string tableNameTaxOne = $@"""{Company.CompanyDb}""";
            if (!Connection.Instance.IsHana)
            {
                tableNameTaxOne += ".";
            }
            // The installment table name is the type's table suffix followed by "6".
            string tableNameInstallment = DocumentObjectType.GetTableNameSufix(pObjType) + "6";

            var qtdeParcelaGeraBoleto = new TableAdapterField(PrintDocument.FieldsName.QtdeParcelaGeraBoleto, PrintDocument.Description.QtdeParcelaGeraBoleto, DbType.Int32);

            qtdeParcelaGeraBoleto.FieldType = eFieldType.Raw;
            qtdeParcelaGeraBoleto.Value = "(SELECT SUM(cast(" + DataBaseConstants.ObterFuncaoIsNullDoBancoDeDados() + "(\"U_IB_GerarBoleto\",1) as int)) From " + tableNameTaxOne + "." + tableNameInstallment + " Where \"" + Installment.FieldsName.DocEntry + "\"= T0.\"" + Document.FieldsName.DocEntry +"\" and \"" + Installment.FieldsName.ObjType + "\" = \"" + Document.FieldsName.ObjType +"\")";
            docQuery.Fields.Add(qtdeParcelaGeraBoleto);
        }

        /// <summary>
        /// Retorna a TableQuery que sera usada para a consulta de parcela
        /// </summary>
        /// <param name="pObjType">tipo do Documento que sera vinculado a query</param>
        private TableQuery GetTableQueryInstallments(eDocumentObjectType pObjType)
        {

            // Builds the per-installment query: document T0 joined to its installments T1 on
            // DocEntry, plus T2 and T4, so each row is one installment. Slip subqueries here match
            // on both DocEntry and installment id. Unlike GetTableQueryDocs, it adds no service
            // filters and sets no status expression, so its filters are the same whether or not
            // the service calls GetDocuments.
            Document doc = new Document(Company.CompanyDb, pObjType);
            BusinessPartner businessPartner = new BusinessPartner(Company.CompanyDb);
            Installment installment = new Installment(Company.CompanyDb, pObjType);
			BillOfExchange boe = DbMeldeVel.CreateObject<BillOfExchange>();
            DocumentModel modle = new DocumentModel(this.Company.CompanyDb);
            TableQuery tableBusinessPartner = new TableQuery(businessPartner, alias: "T4");
            TableQuery docQuery = new TableQuery(doc, false, "T0");
            TableQuery installmentQuery = new TableQuery(installment, false, "T1");
            TableQuery table = new TableQuery(modle, false, "T2");
            TableAdapterField boeServiceStatus = new TableAdapterField("U_BoeServiceStatus", "BoeServiceStatus", 20, DbType.Int32);
            TableAdapterField danfeServiceStatus = new TableAdapterField("U_DanfeServiceStatus", "DanfeServiceStatus", 20, DbType.Int32);
            TableAdapterField xmlServiceStatus = new TableAdapterField("U_XmlServiceStatus", "XmlServiceStatus", 20, DbType.Int32);
            TableAdapterField boeSavedByService = new TableAdapterField("U_BoeSavedByService", "U_BoeSavedByService", DbType.Boolean);
            TableAdapterField nrTentaGerarBoleto = new TableAdapterField("U_NrTentaGerarBoleto", "U_NrTentaGerarBoleto", 20, DbType.Int32);
            TableAdapterField danfePrintedByServ = new TableAdapterField("U_DanfePrintedByServ", "U_DanfePrintedByServ", DbType.Boolean);
            TableAdapterField generateBoeByServ = new TableAdapterField("U_GenerateBoeByServ", "U_GenerateBoeByServ", DbType.Boolean);
            TableAdapterField nrImpressaoNfeNfse = new TableAdapterField(PrintDocument.FieldsName.NrImpressaoNfeNfse,PrintDocument.Description.NrImpressaoNfeNfse, DbType.Int32);
            TableAdapterField boletoGeradoServ = new TableAdapterField("U_BoletoGeradoServ", "Boleto Gerado pelo Serviço", DbType.Boolean);
            // The installment's slip flag and payment form are read directly from T1 as raw
            // expressions.
            TableAdapterField gerarBoleto = new TableAdapterField("U_IB_GerarBoleto", "Gerar Boleto", DbType.Boolean)
            {
                FieldType = eFieldType.Raw,
                Value = "T1.\"U_IB_GerarBoleto\""
            };
            TableAdapterField formaPgto = new TableAdapterField("U_IB_FormaPgto", "Forma de Pagamento da Parcela", 50)
            {
                FieldType = eFieldType.Raw,
                Value = "T1.\"U_IB_FormaPgto\""
            };
            // Per-installment QtdeParcelaGeraBoleto: the installment flag cast to int, with null
            // counted as 1. This lets the GenerateBoe rule in GetDocuments work per installment.
            TableAdapterField qtdeParcelaGeraBoleto = new TableAdapterField(PrintDocument.FieldsName.QtdeParcelaGeraBoleto, 
                                                                            PrintDocument.Description.QtdeParcelaGeraBoleto, 
                                                                            DbType.Int32)
            {
                FieldType = eFieldType.Raw,
                Value = "cast(" + DataBaseConstants.ObterFuncaoIsNullDoBancoDeDados() + "(T1.\"U_IB_GerarBoleto\",1) as int)"
            };

            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.NumAtCard));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocEntry));
            docQuery.Fields.Add(installment.GetTableField(Installment.FieldsName.InstlmntID));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Serial));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocDate));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocDueDate));
            docQuery.Fields.Add(installment.GetTableField(Installment.FieldsName.DueDate));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.CardCode));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.CardName));
            docQuery.Fields.Add(businessPartner.GetTableField(BusinessPartner.FieldsName.State1));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Model));
            docQuery.Fields.Add(installment.GetTableField(Installment.FieldsName.InsTotal));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocTotal));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.ObjType));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.PeyMethod));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Project));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.Installmnt));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.DocStatus));
            docQuery.Fields.Add(doc.GetTableField(Document.FieldsName.SeriesStr));
            docQuery.Fields.Add(boeServiceStatus);
            docQuery.Fields.Add(danfeServiceStatus);
            docQuery.Fields.Add(xmlServiceStatus);
            docQuery.Fields.Add(boeSavedByService);
            docQuery.Fields.Add(nrTentaGerarBoleto);
            docQuery.Fields.Add(danfePrintedByServ);
            docQuery.Fields.Add(generateBoeByServ);
            docQuery.Fields.Add(nrImpressaoNfeNfse);
            docQuery.Fields.Add(boletoGeradoServ);
            docQuery.Fields.Add(gerarBoleto);
            docQuery.Fields.Add(formaPgto);
            docQuery.Fields.Add(qtdeParcelaGeraBoleto);

            table.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.AbsEntry));
            table.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.NfmCode));
            docQuery.Fields.Add(modle.GetTableField(DocumentModel.FieldsName.NfmCode));

            TableAdapterField docEntryColumn = doc.Collumns[Document.FieldsName.DocEntry];
            // The real installment id column. GetDocAndBoeClausula uses it to tie each slip to a
            // single installment.
            TableAdapterField installmentIdField = installment.Collumns[Installment.FieldsName.InstlmntID];

            // Adds the same computed columns as the per-document query, here matched per
            // installment because ShowINstallments is true on this path.
            AddDateCreateBoeInstalmmentField(pObjType, docEntryColumn, installmentIdField, docQuery, boe);
            AddQuantityBoeField(pObjType, docEntryColumn, installmentIdField, docQuery, boe);
            AddQuantityEmailSent(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddDataDeEnvio(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddQuantityOfPrints(docQuery, boe, docEntryColumn, installmentIdField, pObjType);
            AddNumeroNfse(docQuery, pObjType);

            TableAdapterField sel = new TableAdapterField(PrintDocument.FieldsName.Sel, PrintDocument.Description.Sel, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = string.Format("cast({0} as smallint)", Convert.ToInt16(Sel)) };
            docQuery.Fields.Add(sel);

            TableAdapterField group = new TableAdapterField(PrintDocument.FieldsName.Group, PrintDocument.Description.Group, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = string.Format("cast({0} as smallint)", Convert.ToInt16(Sel)) };
            docQuery.Fields.Add(group);

            TableAdapterField printed = new TableAdapterField(PrintDocument.FieldsName.Printed, PrintDocument.Description.Printed, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = "cast(case T0." + "\"" + PrintDocument.FieldsName.NrImpressaoNfeNfse + "\"" + "  when 0 then 0 else 1 end as smallint)" };
            docQuery.Fields.Add(printed);

            TableAdapterField printedBoe = new TableAdapterField(PrintDocument.FieldsName.PrintedBoe, PrintDocument.Description.PrintedBoe, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = "cast(0 as smallint)" };
            docQuery.Fields.Add(printedBoe);

            TableAdapterField generateBoe = new TableAdapterField(PrintDocument.FieldsName.GenerateBoe, PrintDocument.Description.GenerateBoe, DbType.Boolean)
            { FieldType = eFieldType.Raw, Value = "cast(0 as smallint)" };
            docQuery.Fields.Add(generateBoe);

            // Joins T1 on DocEntry alone, so a document with n installments yields n rows.
            QueryParam qpFromInstallment = new QueryParam(doc.Collumns[Document.FieldsName.DocEntry])
            {
                Value1Column = new QueryParam(installment.Collumns[Installment.FieldsName.DocEntry])
            };

            docQuery.Joins.Add(new Join(installmentQuery, new WhereCollection(qpFromInstallment)));

            //Modelo de condição
            QueryParam qpFromDocumentModel1 = new QueryParam(doc.Collumns[Document.FieldsName.Model])
            {
                Value1Column = new QueryParam(modle.Collumns[DocumentModel.FieldsName.AbsEntry])
            };

            docQuery.Joins.Add(new Join(table, new WhereCollection(qpFromDocumentModel1)));

            QueryParam qpFromBusinessPartner = new QueryParam(doc.Collumns[Document.FieldsName.CardCode])
            {
                Value1Column = new QueryParam(businessPartner.Collumns[BusinessPartner.FieldsName.CardCode])
            };
            docQuery.Joins.Add(new Join(tableBusinessPartner, new WhereCollection(qpFromBusinessPartner)));

            if (!String.IsNullOrEmpty(CardCode))
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.CardCode), CardCode));
            // Unlike the per-document query, a start date without an end date still filters from
            // that date onward.
            if (DocDateEnd != null && DocDateStart != null)
            {
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.DocDate), DocDateStart.Value, DocDateEnd.Value));
            }
            else if (DocDateStart != null)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.DocDate), eCondition.GreaterOrEqual, DocDateStart.Value));
            if (Serial != null) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Serial), Serial));
            if (DocEntry != null) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.DocEntry), DocEntry));
            if (Printed != eYesNo.None) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Printed), YesNoClass.ToYesNoString(Printed)));
            if (Model != eDocumentModelID.None) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Model), DocumentModelID.ToInt32(Model)));
            if (!String.IsNullOrEmpty(PayMethod)) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.PeyMethod), PayMethod));
            if (!String.IsNullOrEmpty(PrjCode)) docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.Project), PrjCode));
            
            // The open-and-positive-total restriction also applies to service calls here, because
            // invokeByService is not checked.
            if (Parametros != null && !Parametros.PrintDanfe)
            {
                docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.DocTotal], eCondition.Greater, 0));
                docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.DocStatus], DocStatus.ToDocStatusString(eDocStatus.Open)));
            }
            docQuery.Where.Add(new QueryParam(doc.Collumns[Document.FieldsName.CANCELED], eCondition.Equals, CanceledNao));

            // Only the BplId property is applied; Company.BPLId is not used on this path.
            if (BplId > 0)
                docQuery.Where.Add(new QueryParam(doc.GetTableField(Document.FieldsName.BPLId), BplId));
            return docQuery;
        }

        /// <summary>
        /// Adiciona o campo que obtem a menor data de criação do boleto, pelo boleto ou pelas suas parcelas
        /// </summary>
        /// <param name="pObjType">tipo do documento</param>
        /// <param name="docEntryColumn">doc entry do documento</param>
        /// <param name="installmentIdField">id da parcela</param>
        /// <param name="docQuery">doc query que recebera o campo</param>
        /// <param name="boe">boleto que serao filtrados</param>
        private void AddDateCreateBoeInstalmmentField(eDocumentObjectType pObjType, TableAdapterField docEntryColumn, TableAdapterField installmentIdField, TableQuery docQuery, BillOfExchange boe)
        {
            // Earliest creation date among the non-canceled slips of this company and document
            // type linked to the row. Direct links in the slip table are tried first; when none is
            // found, the null check falls back to slips reached through the slip-installment link
            // table.
            var dateCreate = new TableAdapterField(PrintDocument.FieldsName.DateCreate, PrintDocument.Description.DateCreate, DbType.DateTime);
            string tableNameIntegrationBank = ObterDataBaseNameIntegrationBank();
            // Chooses Hana's IFNULL or SQL Server's isnull from the connection here, rather than
            // through DataBaseConstants.
            string isNull = Connection.Instance.IsHana ? "IFNULL" : "isnull";

            // Direct match on the slip table. The EXISTS clause keeps only slips whose company row
            // has a CompanyDb equal to the current company, with the name escaped.
            string sqlBoe = "(  Select min(boe.\"" + BillOfExchange.FieldsName.DateCreate + "\") From " + boe.FullTableName() + " boe" +
                            "   Where " + GetDocAndBoeClausula("boe", docEntryColumn, installmentIdField, true) +
                            "   And Exists (Select \"Id\" From " + tableNameIntegrationBank + ".\"" + CompanyLocal.Definition.TableName + "\"" +
                            " Where \"CompanyDb\" = '" + EscapeSqlLiteral(Company.CompanyDb) + "' and \"" + CompanyLocal.FieldsName.Id + "\" = boe.\"" + BillOfExchange.FieldsName.CompanyID + "\")  " +
                            string.Format("  And boe.\"{0}\" <> {1} ", BillOfExchange.FieldsName.Status, (int)BoeStatusEnum.Canceled) +
                            string.Format("  And boe.\"{0}\" = {1} ", BillOfExchange.FieldsName.DocType, DocumentObjectType.ToInt32(pObjType)) + ") ";

            // Link-table match: slips joined to their installment rows, with the document or
            // installment match applied to the link row and the document type taken from it.
            string sqlBoeInstallment = string.Format(@"(
                    Select 
                         min(T0_1.""{0}"")
                    From 
                        {1}.""{2}"" T0_1
                        Inner Join {3}.""{4}"" T1_1 On T0_1.""ID"" = T1_1.""BoeId""
                    Where {5}
                        And Exists (Select ""Id"" From {6}.""{7}"" Where ""CompanyDb"" = '{8}' And ""ID"" = T0_1.""CompanyID"") 
                        And T0_1.""Status"" <> {9} And T1_1.""DocType"" = {10}
                 )",
                BillOfExchange.FieldsName.DateCreate,
                tableNameIntegrationBank, BillOfExchange.Definition.TableName,
                tableNameIntegrationBank, BillOfExchangeInstallment.Definition.TableName,
                GetDocAndBoeClausula("T1_1", docEntryColumn, installmentIdField, false),
                tableNameIntegrationBank, CompanyLocal.Definition.TableName, EscapeSqlLiteral(Company.CompanyDb),
                (int)BoeStatusEnum.Canceled, DocumentObjectType.ToInt32(pObjType));

            dateCreate.FieldType = eFieldType.Raw;
            dateCreate.Value = isNull + "(" + sqlBoe + "," + sqlBoeInstallment + ")";
            docQuery.Fields.Add(dateCreate);
        }

        /// <summary>
        /// Adiciona o campo que obtem a quantidade de boletos, somando os boletos e as parcelas de boleto
        /// </summary>
        /// <param name="pObjType">tipo do documento</param>
        /// <param name="docEntryColumn">doc entry do documento</param>
        /// <param name="installmentIdField">id da parcela</param>
        /// <param name="docQuery">doc query que recebera o campo</param>
        /// <param name="boe">boleto que serao filtrados</param>
        private void AddQuantityBoeField(eDocumentObjectType pObjType, TableAdapterField docEntryColumn, TableAdapterField installmentIdField, TableQuery docQuery, BillOfExchange boe)
        {
            // Slip count for the row: direct slips plus slips linked through the installment
            // table, with canceled slips and other companies excluded on both sides. Example: 1
            // direct and 2 linked slips give 3. COUNT returns 0 when nothing matches, so the sum
            // is never null.
            var quantityBoe = new TableAdapterField(PrintDocument.FieldsName.QuantityBoe, PrintDocument.Description.QuantityBoe, DbType.Int32);
            string tableNameIntegrationBank = ObterDataBaseNameIntegrationBank();

            string sqlBoeInstallment = string.Format(@"(
                    Select 
                        Count(T1_1.""Id"") 
                    From 
                        {0}.""{1}"" T0_1
                        Inner Join {2}.""{3}"" T1_1 On T0_1.""ID"" = T1_1.""BoeId""
                    Where {4}
                        And Exists (Select ""{5}"" From {6}.""{7}"" Where ""CompanyDb"" = '{8}' And ""{9}"" = T0_1.""CompanyID"") 
                        And T0_1.""Status"" <> {10} And T1_1.""DocType"" = {11}
                 )",
                tableNameIntegrationBank, BillOfExchange.Definition.TableName,
                tableNameIntegrationBank, BillOfExchangeInstallment.Definition.TableName,
                GetDocAndBoeClausula("T1_1", docEntryColumn, installmentIdField, false),
                CompanyLocal.FieldsName.Id, tableNameIntegrationBank, CompanyLocal.Definition.TableName,
                EscapeSqlLiteral(Company.CompanyDb), CompanyLocal.FieldsName.Id,
                (int)BoeStatusEnum.Canceled, DocumentObjectType.ToInt32(pObjType));

            string sqlBoe = "(  Select Count(boe.\"" + BillOfExchange.FieldsName.ID + "\") From " + boe.FullTableName() + " boe" +
                            "   Where " + GetDocAndBoeClausula("boe", docEntryColumn, installmentIdField, true) +
                            "   And Exists (Select \"Id\" From " + tableNameIntegrationBank + ".\"" + CompanyLocal.Definition.TableName + "\"" +
                            " Where \"CompanyDb\" = '" + EscapeSqlLiteral(Company.CompanyDb) + "' and \"" + CompanyLocal.FieldsName.Id + "\" = boe.\"" + BillOfExchange.FieldsName.CompanyID + "\")  " +
                            string.Format("  And boe.\"{0}\" <> {1} ", BillOfExchange.FieldsName.Status, (int)BoeStatusEnum.Canceled) +
                            string.Format("  And boe.\"{0}\" = {1} ", BillOfExchange.FieldsName.DocType, DocumentObjectType.ToInt32(pObjType)) + ") ";

            quantityBoe.FieldType = eFieldType.Raw;
            // Wrapped in a cast to int so the DataTable column is Int32, which the Field<int>
            // reads in GetDocuments expect.
            quantityBoe.Value = "cast(" + sqlBoe + " + " + sqlBoeInstallment + " as int)";
            docQuery.Fields.Add(quantityBoe);
        }

        /// <summary>
        /// Obtem o nome da companhia onde esta armazenado as informções de cobrança
        /// </summary>
        private string ObterDataBaseNameIntegrationBank()
        {
            // In a hosted environment the slip tables are in the company database, otherwise in
            // the DbMeldeVel database. On SQL Server a dot is appended so that the caller's "."
            // produces db.."table".
            var tableNameDbOffice = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? "\"" + Company.CompanyDb + "\"" : "\"" + (new DbMeldeVel().DataBaseName) + "\"";

            // On Hana no dot is added, so the caller's "." gives "db"."table".
            if (!Connection.Instance.IsHana)
            {
                tableNameDbOffice += ".";
            }

            return tableNameDbOffice;
        }

        /// <summary>
        /// Adiciona uma tableQuery que obtem a menor data de envio do boleto
        /// </summary>
        /// <param name="docQuery">doc query que recebera a tableQuery</param>
        /// <param name="boe">boleto que serao filtrados</param>
        /// <param name="docEntryColumn">do entry do documento</param>
        /// <param name="installmentIdField">id da parcela</param>
        private void AddDataDeEnvio(TableQuery docQuery, BillOfExchange boe, TableAdapterField docEntryColumn, TableAdapterField installmentIdField, eDocumentObjectType pObjType)
        {
            // Earliest send date among the row's non-canceled direct slips for this company and
            // type, or NULL when there are none. Only the slip table is searched, not the
            // installment link table.
            string tableNameTaxOne = ObterDataBaseNameIntegrationBank();

            var dataDeEnvio = new TableAdapterField(PrintDocument.FieldsName.DataDeEnvio, PrintDocument.Description.DataDeEnvio, DbType.DateTime);
            var sql = string.Format(@"(   Select " + "min(boe.\"{0}\")" + " From " + boe.FullTableName() + " boe" +
                      " Where " + GetDocAndBoeClausula(boeAlias: "boe", docEntryField: docEntryColumn, installmentIdField: installmentIdField) +
                      @"   And Exists (Select ""Id"" From " + tableNameTaxOne + "." + "\"" + CompanyLocal.Definition.TableName +"\"" + " Where \"CompanyDb\" = '"+ EscapeSqlLiteral(Company.CompanyDb)+ "' " +" and \"" + CompanyLocal.FieldsName.Id + "\"" + " = boe.\"" + BillOfExchange.FieldsName.CompanyID + "\" ) " +
                      @"  And boe.""{5}"" <> {4}" +
                      @"  And boe.""{6}"" = {7}", BillOfExchange.FieldsName.DataDeEnvio, tableNameTaxOne,
                      BillOfExchange.FieldsName.CompanyID, CompanyLocal.FieldsName.Id,
                      (int)BoeStatusEnum.Canceled, BillOfExchange.FieldsName.Status, BillOfExchange.FieldsName.DocType, DocumentObjectType.ToInt32(pObjType)) + ")";
            dataDeEnvio.FieldType = eFieldType.Raw;
            dataDeEnvio.Value = " " + sql + " ";
            docQuery.Fields.Add(dataDeEnvio);
        }
        /// <summary>
        /// Adiciona uma tableQuery que obtem a quantidade de e-mails enviados do boleto
        /// </summary>
        /// <param name="docQuery">doc query que recebera a tableQuery</param>
        /// <param name="boe">boleto que serao filtrados</param>
        /// <param name="docEntryColumn">do entry do documento</param>
        /// <param name="installmentIdField">id da parcela</param>
        private void AddQuantityEmailSent(TableQuery docQuery, BillOfExchange boe, TableAdapterField docEntryColumn, TableAdapterField installmentIdField, eDocumentObjectType pObjType)
        {
            // Sums the e-mail counters of the row's non-canceled direct slips, counting null as 0.
            // When no slip matches, SUM over zero rows yields NULL rather than 0.
            string tableNameTaxOne =  ObterDataBaseNameIntegrationBank();
            var numberOfEmailSent = new TableAdapterField(PrintDocument.FieldsName.NumberOfEmailSent, PrintDocument.Description.NumberOfEmailSent, DbType.Int32);
            var sql = string.Format(@"(   Select Sum("+DataBaseConstants.ObterFuncaoIsNullDoBancoDeDados()+ "(boe.\"{0}\", 0)) From " + boe.FullTableName() +"  as boe" +
                      " Where " + GetDocAndBoeClausula(boeAlias: "boe", docEntryField: docEntryColumn, installmentIdField: installmentIdField) +
                      @"   And Exists (Select ""Id"" From "+ tableNameTaxOne + "." + "\"" + CompanyLocal.Definition.TableName + "\"" + " Where \"CompanyDb\" = '" + EscapeSqlLiteral(Company.CompanyDb) + "' " +" and \"" + CompanyLocal.FieldsName.Id + "\"" + " = boe.\"" + BillOfExchange.FieldsName.CompanyID + "\" ) " +
                      @"  And boe.""{5}"" <> {4}" +
                      @"  And boe.""{6}"" = {7}        ", BillOfExchange.FieldsName.NumberOfEmailSent,tableNameTaxOne,
                      BillOfExchange.FieldsName.CompanyID, CompanyLocal.FieldsName.Id,
                      (int)BoeStatusEnum.Canceled, BillOfExchange.FieldsName.Status, BillOfExchange.FieldsName.DocType, DocumentObjectType.ToInt32(pObjType)) + ")";
            numberOfEmailSent.FieldType = eFieldType.Raw;
            numberOfEmailSent.Value = " " + sql + " ";
            docQuery.Fields.Add(numberOfEmailSent);
        }
        /// <summary>
        /// Adiciona uma tableQuery que obtem a quantidade de impressões do boleto
        /// </summary>
        /// <param name="docQuery">doc query que recebera a tableQuery</param>
        /// <param name="boe">boleto que serao filtrados</param>
        /// <param name="docEntryColumn">do entry do documento</param>
        /// <param name="installmentIdDField">id da parcela</param>
        private void AddQuantityOfPrints(TableQuery docQuery, BillOfExchange boe, TableAdapterField docEntryColumn, TableAdapterField installmentIdDField, eDocumentObjectType pObjType)
        {
            // Follows the same pattern for print counts. GetDocuments turns a positive sum into
            // PrintedBoe = 1.
            string tableNameTaxOne =  ObterDataBaseNameIntegrationBank();
            var numberOfPrints = new TableAdapterField(PrintDocument.FieldsName.NumberOfPrints, PrintDocument.Description.NumberOfPrints, DbType.Int32);
            // The counter column has no alias prefix; it resolves to the slip table, the only
            // table in this FROM.
            var sql = string.Format(@"(  Select Sum("+DataBaseConstants.ObterFuncaoIsNullDoBancoDeDados()+"(\"{0}\", 0)) From " + boe.FullTableName() + " as boe" +
                      " Where " + GetDocAndBoeClausula(boeAlias: "boe", docEntryField: docEntryColumn, installmentIdField: installmentIdDField) +
                      @"   And Exists (Select ""Id"" From " + tableNameTaxOne + "." + "\"" + CompanyLocal.Definition.TableName + "\"" + " Where \"CompanyDb\" = '" + EscapeSqlLiteral(Company.CompanyDb) + "' " +" and \"" + CompanyLocal.FieldsName.Id + "\"" + " = boe.\"" + BillOfExchange.FieldsName.CompanyID + "\") " + 
                      @"  And boe.""{5}"" <> {4}" +
                      @"  And boe.""{6}"" = {7}", BillOfExchange.FieldsName.NumberOfPrints, tableNameTaxOne,
                      BillOfExchange.FieldsName.CompanyID, CompanyLocal.FieldsName.Id,
                      (int)BoeStatusEnum.Canceled, BillOfExchange.FieldsName.Status, BillOfExchange.FieldsName.DocType, DocumentObjectType.ToInt32(pObjType)) + ")";
            numberOfPrints.FieldType = eFieldType.Raw;
            numberOfPrints.Value = "  " + sql+ "   ";
            docQuery.Fields.Add(numberOfPrints);
        }

        /// <summary>
        /// Obtem a cláusula que relaciona o boleto ao documento (e à parcela, quando exibida por parcela)
        /// </summary>
        /// <param name="boeAlias">Alias da tabela de Boletos</param>
        /// <param name="docEntryField">Campo do docEntry</param>
        /// <param name="installmentIdField">Campo do Id da Parcela</param>
        /// <param name="billOfExchange">Se é o campo Id da parcela do Boleto ou da Parcela de documento</param>
        public string GetDocAndBoeClausula(string boeAlias, TableAdapterField docEntryField, TableAdapterField installmentIdField, bool billOfExchange = true)
        {
            // Builds the WHERE fragment that links slip rows to the outer row. billOfExchange
            // chooses the installment id column of the slip table (true) or of the link table
            // (false). With ShowINstallments false and alias boe, the result is boe."slip
            // DocEntry" = T0."DocEntry"; with it true, the fragment adds a match between the
            // slip's installment id and the installment column.
            string installmentIdName = billOfExchange ? BillOfExchange.FieldsName.InstallmentID : BillOfExchangeInstallment.FieldsName.InstallmentId;
            string docEntry = GetFieldName(docEntryField.TableAlias, docEntryField.Name, docEntryField.Alias);
            if (!ShowINstallments)
                return " " + boeAlias + ".\"" + BillOfExchange.FieldsName.DocEntry + "\"" + " = " + docEntry + " ";

            // installmentIdField is read only from here on, which is why the per-document query
            // can pass an empty field.
            string installmentId = GetFieldName(installmentIdField.TableAlias, installmentIdField.Name, installmentIdField.Alias);
            return " " + boeAlias + ".\"" + BillOfExchange.FieldsName.DocEntry + "\"" + " = " + docEntry +
                   " and  " + boeAlias + ".\"" + installmentIdName + "\"" + " = " + installmentId + " ";
        }

        /// <summary>
        /// Obtem o nome completo do campo recebido como parametro
        /// </summary>
        /// <param name="tableAlias">Alias da tabela</param>
        /// <param name="fieldName">Nome atual do campo</param>
        /// <param name="fieldAlias">Alias do campo</param>
        private static string GetFieldName(string tableAlias, string fieldName, string fieldAlias)
        {
            // The field alias takes precedence over the field name when set. Example: table alias
            // T0, name DocEntry and no alias give T0."DocEntry".
            return string.IsNullOrEmpty(fieldAlias)
                                ? tableAlias + ".\"" + fieldName + "\""
                                : tableAlias + ".\"" + fieldAlias + "\"";
        }

        /// <summary>
        /// Escapa as aspas simples de um valor usado como literal na consulta
        /// </summary>
        /// <param name="value">valor a ser escapado</param>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays a single SQL string literal; for
            // example, A'B becomes A''B. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
        #endregion
    }
}
