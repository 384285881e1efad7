/*
 * Builds the queries behind bill-of-exchange lookups for one company database and describes the
 * columns of their results. BillOfExchangeManagerHelper holds optional filters (card code, bank
 * contract, date ranges, statuses, document, our number, project) that GetBillOfExchanges turns
 * into a TableQuery. GetInstallment returns an SQL string that pairs each installment of a
 * document with its non-cancelled bills. GetInstallmentColumns describes that string's result
 * columns, and GetboesId runs a close copy of the same query. BillOfExchangeSituation is a
 * TableAdapter over the situation lookup table that the installment query joins as T3.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using Obberel.DI;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    /// <summary>
    /// Carries the filter state for one company database; set the filter properties before calling
    /// GetBillOfExchanges, which reads them all at once.
    /// </summary>
    public class BillOfExchangeManagerHelper
    {

        /// <summary>
        /// Status starts as an empty list, not null, because GetBillOfExchanges enumerates it with
        /// no null check; leaving it empty applies no status filter.
        /// </summary>
        public BillOfExchangeManagerHelper(string pCompanyDb)
        {
            this.CompanyDb = pCompanyDb;
            this.Status = new List<BoeStatusEnum>();
        }

        /// <summary>
        /// Company database name used to load documents and to prefix the document tables in the
        /// raw SQL builders.
        /// </summary>
        public string CompanyDb { get; private set; }
        public string CardCode { get; set; }
        /// <summary>
        /// Zero or a negative value turns the bank contract filter off; only positive values are
        /// applied.
        /// </summary>
        public int ContractBank { get; set; }
        public DateTime? DueDateStart { get; set; }
        public DateTime? DueDateEnd { get; set; }
        public DateTime? DocDateStart { get; set; }
        public DateTime? DocDateEnd { get; set; }
        /// <summary>
        /// Statuses to filter on; BoeStatusEnum.Open entries are ignored when the filter is built,
        /// so a list holding only Open filters nothing.
        /// </summary>
        public List<BoeStatusEnum> Status { get; set; }
        public int? Document { get; set; }
        /// <summary>
        /// Any non-null value, even an empty string, adds an equality filter on OurNumber.
        /// </summary>
        public string NossoNumero { get; set; }
        /// <summary>
        /// Any non-null value, including a blank one, adds an equality filter, because Trim on a
        /// non-null string never returns null.
        /// </summary>
        public string Project { get; set; }
        
        /// <summary>
        /// Lists grid columns in a fixed order: the selection flag first, then the chosen bill
        /// columns with CardName from BusinessPartner placed after CardCode. Every remaining bill
        /// column is added after these, unless a column with the same Name is already present.
        /// </summary>
        public TableAdapterFieldCollection GetCollumns()
        {
            TableAdapterFieldCollection fields = new TableAdapterFieldCollection();
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            var bpa = new BusinessPartner();

            fields.Add(new TableAdapterField(FieldsName.Sel, Description.Sel, DbType.Boolean));
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.ID]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.OurNumber]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.Status]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DateCreate]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DocDate]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DueDate]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DocEntry]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.Document]);

            fields.Add(boe.Collumns[BillOfExchange.FieldsName.InstallmentID]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.InstallmentValue]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.Project]);

            fields.Add(boe.Collumns[BillOfExchange.FieldsName.CardCode]);
            fields.Add(bpa.Collumns[BusinessPartner.FieldsName.CardName]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DigitalLine]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.PayDocEntry]);
            fields.Add(boe.Collumns[BillOfExchange.FieldsName.DataDeEnvio]);

            // FindAll runs before AddRange, so the Exists check only compares against the fixed
            // columns added above.
            fields.AddRange(boe.Collumns.FindAll(p => !fields.Exists(my => p.Name == my.Name)));
            return fields;
        }

        /// <summary>
        /// Reads bills from the application database with every filter that is set combined into
        /// the query; invokeByService switches both date filters from a closed range to an
        /// open-ended "on or after start" condition.
        /// </summary>
        public DataTable GetBillOfExchanges(bool invokeByService = false)
        {
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            var sql = new TableQuery(boe, true, "T0");
            
            // Puts the Sel column at position 0, as a constant expression instead of a table
            // column, so every row starts unselected.
            sql.Fields.Insert(0, new TableAdapterField(FieldsName.Sel, Description.Sel, DbType.Boolean));
            sql.Fields[0].FieldType = eFieldType.Constant;
            // Emits a literal cast of the converted false value to smallint, so the database
            // returns a numeric Sel column with no stored data behind it.
            sql.Fields[0].Value = string.Format("cast({0} as smallint)", Convert.ToInt16(false.To<int>()));

            if (!String.IsNullOrEmpty(this.CardCode))
                sql.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.CardCode], this.CardCode));
            if (this.ContractBank > 0)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.ContractBank), this.ContractBank));
            // Status conditions go into their own WhereCollection with Relation set to or, added
            // to Wheres and kept apart from the plain Where list used by the other filters.
            if (!Status.Where(p => p != BoeStatusEnum.Open).IsEmpty())
            {
                var status = new WhereCollection();
                var stat = boe.GetTableField(BillOfExchange.FieldsName.Status);
                status.Relation = eRelationship.or;
                foreach (BoeStatusEnum s in Status.Where(p => p != BoeStatusEnum.Open))
                    status.Add(new QueryParam(stat, s.To<int>()) { Relationship = eRelationship.and });
                sql.Wheres.Add(status);
            }
            // Interactive path: a range filter is added when either bound is set, and DueDateStart
            // and DueDateEnd are passed as the two bounds.
            if ((this.DueDateStart.HasValue || this.DueDateEnd.HasValue) && !invokeByService)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.DueDate), this.DueDateStart, DueDateEnd));
            // Service path: only DueDateStart is used as a lower limit and DueDateEnd is ignored,
            // so bills due any time after the start are returned.
            if ((this.DueDateStart.HasValue || this.DueDateEnd.HasValue) && invokeByService)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.DueDate), eCondition.GreaterOrEqual, DueDateStart));
            // Same two-way choice as the due date, applied to the document date.
            if ((this.DocDateStart.HasValue || this.DocDateEnd.HasValue) && !invokeByService)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.DocDate), this.DocDateStart, DocDateEnd));
            if ((this.DocDateStart.HasValue || this.DocDateEnd.HasValue) && invokeByService)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.DocDate), eCondition.GreaterOrEqual, DocDateStart));

            if (this.Document.HasValue)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.Document), this.Document));
            if (this.NossoNumero != null)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.OurNumber), this.NossoNumero));
            if (this.Project?.Trim() != null)
                sql.Where.Add(new QueryParam(boe.GetTableField(BillOfExchange.FieldsName.Project), this.Project));

            var table = boe.GetData(sql);

            // The Sel column is made writable after loading so callers can mark rows in the
            // returned table.
            table.Columns[FieldsName.Sel].ReadOnly = false;
            return table;
        }

        /// <summary>
        /// Returns the history rows whose BillOfExchange field equals the given control key.
        /// </summary>
        public DataTable GetBillOfExchangesHist(long controlKey)
        {
            var boehist = DbMeldeVel.CreateObject<BillOfExchangeHist>();
            var sql = new TableQuery(boehist, true, "T0");
            sql.Where.Add(new QueryParam(boehist.GetTableField(BillOfExchangeHist.FieldsName.BillOfExchange), controlKey));
            return boehist.GetData(sql);
        }

        /// <summary>
        /// Lists bill ids linked to remittances that are still open. It returns one row per link,
        /// so a bill linked to several open remittances appears more than once.
        /// </summary>
        public DataTable GetBillOfExchangeInRemOpen()
        {
            var remittence = DbMeldeVel.CreateObject<Remittance>();
            var remSql = new TableQuery(remittence, false, "T0");

            var remBoe = DbMeldeVel.CreateObject<RemittanceBillOfExchange>();
            var sql = new TableQuery(remBoe, false, "T1");
            sql.Fields.Add(remBoe.Collumns[RemittanceBillOfExchange.FieldsName.BillOfExchangeID]);

            // Join condition compares the remittance ID with the RemittanceID column of the link
            // table through Value1Column, not a literal value.
            var qpRem = new QueryParam(remittence.Collumns[Remittance.FieldsName.ID]);
            qpRem.Value1Column = new QueryParam(remBoe.Collumns[RemittanceBillOfExchange.FieldsName.RemittanceID]);

            sql.Joins.Add(new Join(remSql, new WhereCollection(qpRem)));
            // An inner join drops link rows whose remittance is missing; the status filter then
            // keeps only open ones.
            sql.Joins.Last().RelationShip = eJoinRelationShip.Inner;
            sql.Where.Add(new QueryParam(remittence.Collumns[Remittance.FieldsName.Status], eCondition.Equal, RemittanceStatusType.Open.To<int>()));

            return remBoe.GetData(sql);
        }


        /// <summary>
        /// Busca o Documento pelo Tipo e DocEntry
        /// </summary>
        /// <param name="docType">Tipo do Documento</param>
        /// <param name="docEntry">DocEntry</param>
        /// <returns>O documento buscado</returns>
        private static Obberel.DI.B1.Documents.Document GetDocument(string companyDb, BoeDocTypeEnum docType, int docEntry)
        {
            // Delegates to B1Helper, which looks the document up by entry and type in the given
            // company database.
            var oDoc = Obberel.DI.B1.Helpers.B1Helper.GetDocument(docEntry, docType, companyDb);
            return oDoc;
        }


        /// <summary>
        /// Builds and returns the SQL text, without running it, that lists every installment of one
        /// document with its bill data. A pDocEntry of -1 skips the document lookup and leaves
        /// companyId at 0.
        /// </summary>
        public string GetInstallment(int pDocEntry, BoeDocTypeEnum boeDocTypeEnum)
        {

            int companyId = 0;
            if (pDocEntry != -1)
            {
                var doc = GetDocument(this.CompanyDb, boeDocTypeEnum, pDocEntry);
                // The company id comes from the document's branch (BPLId) through CompanyLocal and
                // filters the joined bills to that company.
                companyId = CompanyLocal.GetCompanyByOrThrow(this.CompanyDb, doc.BPLId).Id;
            }
            var tableName = BillOfExchange.Definition.TableName;
            var billOfExchangeInstallmentTableName = BillOfExchangeInstallment.Definition.TableName;
            var billOfExchangeSituationTableName = BillOfExchangeSituation.Definition.TableName;
            var boeStatusTableName = BoeStatus.Definition.TableName;
            var boeModeTableName = BoeMode.Definition.TableName;
            var contractsBanksTableName = ContractsBanks.ContractBank.Definition.TableName;

            // HASE and SQL Server concatenate differently, so the contract label "number -
            // description" is built with nested CONCAT on HANA and with CAST plus the + operator
            // elsewhere.
            var contractDesc = Connection.Instance.IsHana ? "CONCAT(CONCAT(T1.\"ContractBank\", ' - '), T5.\"Description\") AS \"ContractBank\"" : "CAST(T1.\"ContractBank\" as nvarchar ) + ' - ' + T5.\"Description\"  AS \"ContractBank\"";

            // Positional placeholders: 0 is the company database, 1 the application database, 2
            // the company id, 3 the doc entry, 4 the cancelled status, 5 the document table suffix
            // (suffix S gives table S6), and 6 to 11 are the bill, installment, situation, status,
            // mode and contract table names. The UNION ALL yields bills linked directly to an
            // installment plus one row for each extra installment of a grouped bill. The inner
            // row's CompanyID is used unless it is null or 0, in which case the parent bill's
            // CompanyID is used.
            var sql = @"Select 
                T0.""InstlmntID"", 
	            T0.""DueDate"",
                T1.""DueDate"" AS ""BoeDueDate"",
                CAST(T1.""ID"" as int) AS ""ID"",
	            T1.""OurNumber"",
                T1.""DateCreate"",
	            T2.""Description"" AS ""Status"",
	            T4.""Description"" AS ""ModeId"",
	            T3.""Description"" AS ""Situation"",
	            T1.""Comments"",
	            T1.""ControlKey"",
                [CONTRACTDESC],
                case T1.""IsInstGrouped"" when 1 then 'Sim'  else 'Não' end AS ""IsInstGrouped"",
                case ISNULL(T0.""U_IB_GerarBoleto"",1) when 1 then 'Sim' else 'Não' end As ""GerarBoleto"",
                T0.""U_IB_FormaPgto"" as ""FormaPagamento""
            From 
	            {0}.""{5}6"" T0
	            Left Join (
                        Select
	                        CAST(T1_0.""ID"" as int) AS ID,
                            T1_0.""OurNumber"",
                            T1_0.""DateCreate"",
                            T1_0.""Comments"",
                            T1_0.""ControlKey"", 
                            T1_0.""ContractBank"",
                            T1_0.""DocEntry"",
                            T1_0.""InstallmentID"" ,
                            T1_0.""CompanyID"",
                            T1_0.""Status"",
                            T1_0.""Situation"",
                            T1_0.""ModeId"",
                            T1_0.""IsInstGrouped"",
                            T1_0.""DueDate"" as ""DueDate"",
                            T1_0.""DocType""
                        From
	                        {1}.""{6}"" T1_0	

                        UNION ALL

                        Select 
	                        CAST(T1_1.""Id"" as int) AS ""ID"",
                            T1_0.""OurNumber"",
                            T1_0.""DateCreate"",
                            T1_0.""Comments"",
                            T1_0.""ControlKey"", 
                            T1_0.""ContractBank"",
                            T1_1.""DocEntry"",
                            T1_1.""InstallmentId"" ,
                           (case ISNULL(T1_1.""CompanyID"", 0) when 0
                                then
                                   T1_0.""CompanyID""
                                 else
                                    T1_1.""CompanyID"" 
                            END) AS ""CompanyID"",
                            T1_0.""Status"",
                            T1_0.""Situation"",
                            T1_0.""ModeId"",
                            T1_0.""IsInstGrouped"",
                            T1_0.""DueDate"",
                            T1_0.""DocType""
                        From 
	                        {1}.""{6}"" T1_0  
	                        Left Join {1}.""{7}"" T1_1 On T1_1.""BoeId"" = T1_0.""ID""
                ) 
                T1 On T1.""DocEntry"" = T0.""DocEntry"" And T1.""InstallmentID"" = T0.""InstlmntID"" 
                And T1.""CompanyID"" = {2} 
                And T1.""Status"" <> {4} 
                And T0.""ObjType"" = T1.""DocType""
	            Left join {1}.""{9}"" T2 On T2.""ID"" = T1.""Status""
	            Left join {1}.""{8}"" T3 On T3.""ID"" = T1.""Situation""
	            Left join {1}.""{10}"" T4 On T4.""ID"" = T1.""ModeId""
                Left join {1}.""{11}"" T5 On T5.""ID"" = T1.""ContractBank""
            Where 
	            T0.""DocEntry"" = {3}             
            Order by T0.""InstlmntID"" 
        ";
            // The contract label is inserted by text replacement before String.Format runs,
            // because it holds no placeholders of its own.
            sql = sql.Replace("[CONTRACTDESC]", contractDesc);
            // HANA has no ISNULL, so every occurrence in the text is renamed to IFNULL.
            if (Connection.Instance.IsHana)
                sql = sql.Replace("ISNULL", "IFNULL");
            var objectType = (eDocumentObjectType)boeDocTypeEnum.To<int>();

            // Both database prefixes are quoted, and the trailing dot is appended only when the
            // connection is not HANA.
            var databaseName = "\"" + new DbMeldeVel().DataBaseName + "\"";
            var currentDb = "\"" + this.CompanyDb + "\"";
            if (!Connection.Instance.IsHana)
            {
                databaseName += ".";
                currentDb += ".";
            }

            // The argument order here must match the placeholder numbers in the SQL text; for
            // example, companyId lands in the T1.CompanyID condition as {2}.
            return String.Format(sql, currentDb, databaseName, companyId, pDocEntry, BoeStatusEnum.Canceled.To<int>(), DocumentObjectType.GetTableNameSufix(objectType), tableName, billOfExchangeInstallmentTableName, billOfExchangeSituationTableName, boeStatusTableName, boeModeTableName, contractsBanksTableName);
        }

        /// <summary>
        /// Runs the same installment-to-bill join as GetInstallment for a known company id and
        /// returns the installment numbers (InstlmntID) of the document. Installments closed with
        /// status 'C' are left out.
        /// </summary>
        public List<int> GetboesId(int docEntry, BoeDocTypeEnum boeDocTypeEnum, int companyId)
        {
            var databaseName = "\"" + new DbMeldeVel().DataBaseName + "\"";
            var currentDb = "\"" + this.CompanyDb + "\"";
            if (!Connection.Instance.IsHana)
            {
                databaseName += ".";
                currentDb += ".";
            }
            var tableName = BillOfExchange.Definition.TableName;
            var billOfExchangeInstallmentTableName = BillOfExchangeInstallment.Definition.TableName;
            var billOfExchangeSituationTableName = BillOfExchangeSituation.Definition.TableName;
            var boeStatusTableName = BoeStatus.Definition.TableName;
            var boeModeTableName = BoeMode.Definition.TableName;

            // Interpolated instead of positional; the document table suffix comes straight from
            // boeDocTypeEnum, and the contract and label columns are omitted because only
            // InstlmntID is selected.
            var sql = $@"Select 
                T0.""InstlmntID""
	            From 
	            {currentDb}.""{DocumentObjectType.GetTableNameSufix(boeDocTypeEnum)}6"" T0
	            Left Join (
                        Select
	                        CAST(T1_0.""ID"" as int) AS ID,
                            T1_0.""OurNumber"",
                            T1_0.""DateCreate"",
                            T1_0.""Comments"",
                            T1_0.""ControlKey"", 
                            T1_0.""ContractBank"",
                            T1_0.""DocEntry"",
                            T1_0.""InstallmentID"" ,
                            T1_0.""CompanyID"",
                            T1_0.""Status"",
                            T1_0.""Situation"",
                            T1_0.""ModeId"",
                            T1_0.""IsInstGrouped"",
                            T1_0.""DueDate"" as ""DueDate"",
                            T1_0.""DocType""
                        From
	                        {databaseName}.""{tableName}"" T1_0	

                        UNION ALL

                        Select 
	                        CAST(T1_1.""Id"" as int) AS ""ID"",
                            T1_0.""OurNumber"",
                            T1_0.""DateCreate"",
                            T1_0.""Comments"",
                            T1_0.""ControlKey"", 
                            T1_0.""ContractBank"",
                            T1_1.""DocEntry"",
                            T1_1.""InstallmentId"" ,
                            (case ISNULL(T1_1.""CompanyID"", 0) when 0
                                then
                                   T1_0.""CompanyID""
                                 else
                                    T1_1.""CompanyID"" 
                            END) AS ""CompanyID"",
                            T1_0.""Status"",
                            T1_0.""Situation"",
                            T1_0.""ModeId"",
                            T1_0.""IsInstGrouped"",
                            T1_0.""DueDate"",
                            T1_0.""DocType""
                        From 
	                        {databaseName}.""{tableName}"" T1_0  
	                        Left Join {databaseName}.""{billOfExchangeInstallmentTableName}"" T1_1 On T1_1.""BoeId"" = T1_0.""ID""
                ) 
                T1 On T1.""DocEntry"" = T0.""DocEntry"" And T1.""InstallmentID"" = T0.""InstlmntID"" And T1.""CompanyID"" = {companyId} 
                And T1.""Status"" <> {BoeStatusEnum.Canceled.To<int>()} 
                And T0.""ObjType"" = T1.""DocType""
	            Left join {databaseName}.""{boeStatusTableName}"" T2 On T2.""ID"" = T1.""Status""
	            Left join {databaseName}.""{billOfExchangeSituationTableName}"" T3 On T3.""ID"" = T1.""Situation""
	            Left join {databaseName}.""{boeModeTableName}"" T4 On T4.""ID"" = T1.""ModeId""
            Where 
	            T0.""DocEntry"" = {docEntry}
             and 
                T0.""Status"" != 'C'";

            // Same ISNULL to IFNULL swap as in GetInstallment, needed for the CompanyID fallback
            // inside the union.
            if (Connection.Instance.IsHana)
                sql = sql.Replace("ISNULL", "IFNULL");

            // Because the join is a left join with nothing filtering on T1, each open installment
            // yields at least one row whether or not a bill matches, and one row per matching bill
            // when several match.
            var table = Connection.Instance.SqlServerQuery(sql, null);
            List<int> lstInt = new List<int>();
            foreach (DataRow item in table.Rows)
                lstInt.Add(item.Field<short>("InstlmntID"));

            return lstInt;
        }

        /// <summary>
        /// Column descriptions for the result of the GetInstallment query, taken from the
        /// installment and bill definitions so names and types line up. BoeDueDate, GerarBoleto and
        /// FormaPagamento exist only as aliases in that SQL, so they are declared here by hand with
        /// the same names.
        /// </summary>
        public List<TableAdapterField> GetInstallmentColumns()
        {
            var installment = new Installment();
            var bill = new BillOfExchange();

            return new List<TableAdapterField>
            {
                installment.Collumns[Obberel.DI.B1.Documents.Installment.FieldsName.InstlmntID],
                 new TableAdapterField("BoeDueDate", "Data de Vencimento do Boleto", DbType.DateTime),
                installment.Collumns[Obberel.DI.B1.Documents.Installment.FieldsName.DueDate],
                bill.Collumns[BillOfExchange.FieldsName.DateCreate],
                bill.Collumns[BillOfExchange.FieldsName.ID],
                bill.Collumns[BillOfExchange.FieldsName.OurNumber],
                bill.Collumns[BillOfExchange.FieldsName.Status],
                bill.Collumns[BillOfExchange.FieldsName.Situation],
                bill.Collumns[BillOfExchange.FieldsName.ModeId],
                bill.Collumns[BillOfExchange.FieldsName.Comments],
                bill.Collumns[BillOfExchange.FieldsName.ControlKey],
                bill.Collumns[BillOfExchange.FieldsName.ContractBank],
                bill.Collumns[BillOfExchange.FieldsName.IsInstGrouped],
                new TableAdapterField("GerarBoleto", "Gerar Boleto", DbType.String),
                new TableAdapterField("FormaPagamento","Forma de Pagamento", DbType.String)
            };
        }

        /// <summary>
        /// Name of the Sel selection column, shared by GetCollumns, GetBillOfExchanges and the Sel
        /// lookup on the returned table.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Sel = "Sel";
        }

        /// <summary>
        /// Caption shown for the Sel column.
        /// </summary>
        public struct Description
        {
            public static readonly string Sel = "Sel";
        }
    }

    /// <summary>
    /// Lookup table of bill situations, keyed by ID, whose rows GetInstallment joins to show the
    /// situation description.
    /// </summary>
    public class BillOfExchangeSituation : TableAdapter
    {
        /// <summary>
        /// Registers the creation and insert hooks on every instance, which is why the copy
        /// constructor chains to this one.
        /// </summary>
        public BillOfExchangeSituation() : base(Definition.TableName, false)
        {
            base.OnAfterCreate += BillOfExchangeSituation_OnAfterCreate;
            base.OnBeforeAdd += BillOfExchangeSituation_OnBeforeAdd;
        }

        /// <summary>
        /// Every add passes through ValidateFields first, so a row with no description is rejected
        /// before it is inserted.
        /// </summary>
        private void BillOfExchangeSituation_OnBeforeAdd(object sender, TableAdapterEventArgs e)
        {
            ValidateFields();
        }

        /// <summary>
        /// Throws when Description is null or empty; a description made only of spaces still
        /// passes.
        /// </summary>
        public void ValidateFields()
        {
            if (String.IsNullOrEmpty(this.Description))
                throw new Exception("É necessário preencher a Descrição");
        }

        /// <summary>
        /// Chains to the default constructor so the hooks are wired, then copies the values from
        /// the given situation.
        /// </summary>
        public BillOfExchangeSituation(BillOfExchangeSituation pSituation) : this()
        {
            this.CopyBy(pSituation);
        }

        /// <summary>
        /// Builds the seven standard situations with IDs 1 to 7 in code order, each from a fresh
        /// CreateObject instance. These IDs are the values that T1.Situation matches in the T3 join
        /// of GetInstallment.
        /// </summary>
        private void BillOfExchangeSituation_OnAfterCreate(object Sender, TableAdapterEventArgs e)
        {
            var situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            var situations = new List<BillOfExchangeSituation>();
            situation.ID = 1;
            situation.Description = "Baixado";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 2;
            situation.Description = "Cartório";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 3;
            situation.Description = "Normal";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 4;
            situation.Description = "Carteira";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 5;
            situation.Description = "Protesto";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 6;
            situation.Description = "Prejuízo";
            situations.Add(situation);
            situation = DbMeldeVel.CreateObject<BillOfExchangeSituation>();
            situation.ID = 7;
            situation.Description = "Contencioso";
            situations.Add(situation);

        }

        /// <summary>
        /// Reads and writes go through the m_ID field object, so the property value and the stored
        /// column stay the same.
        /// </summary>
        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        public string Description
        {
            get { return m_Description.GetString(); }
            set { m_Description.Value = value; }
        }

        /// <summary>
        /// Shared marker with ID -1, outside the 1 to 7 range of the standard situations, described
        /// as "do not change"; it is built with the plain constructor, not CreateObject.
        /// </summary>
        public static readonly BillOfExchangeSituation DontChange =
            new BillOfExchangeSituation() { ID = -1, Description = "Não Alterar" };
        #region Campos

        /// <summary>
        /// Int32 key field backing the ID property.
        /// </summary>
        private TableAdapterField m_ID =
            new TableAdapterField(
                FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);

        /// <summary>
        /// Text field backing Description, declared with a length argument of 60.
        /// </summary>
        private TableAdapterField m_Description =
            new TableAdapterField(
                    FieldsName.Description, FieldsDescription.Description, 60);
        #endregion

        #region Infra.BancoDeDados e View

        public struct Definition
        {
            /// <summary>
            /// Table name built by DataBaseConstants.PrefixoDeTabela; GetInstallment reads this
            /// same value for its situation join.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BillOfExchangeSituation");
        }

        /// <summary>
        /// Column names used by the field definitions above.
        /// </summary>
        public struct FieldsName
        {

            public static readonly string ID = "ID";

            public static readonly string Description = "Description";
        }

        /// <summary>
        /// Captions shown for the ID and Description columns.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "Código";

            public static readonly string Description = "Descrição";
        }
        #endregion
    }
}
