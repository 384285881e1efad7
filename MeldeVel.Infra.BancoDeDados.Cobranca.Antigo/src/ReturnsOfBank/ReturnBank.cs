/*
 * Maps one bank-return record to its table and keeps its dependent rows in step with it. Loading a
 * record fills its occurrence lines and gives each line its reasons. Saving stamps the record's ID
 * on every occurrence, then writes the lines and the attached file. Removing deletes the lines and
 * the file before the record itself. Typed properties read and write TableAdapterField instances,
 * so column values live in those fields. The GetByContract overloads return DataTables filtered by
 * contract, status and file date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Obberel.DI;
using Obberel.Framework;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    /// <summary>
    /// Occurrences and File are not columns of this table; they reach the database only through the
    /// event handlers and SaveFile.
    /// </summary>
    public class ReturnBank : TableAdapter
    {
        /// <summary>
        /// The table name is built once, when the static field initializes, by passing the base
        /// name through DataBaseConstants.PrefixoDeTabela.
        /// </summary>
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ReturnOfBank");
        }

        /// <summary>
        /// Column names, paired entry by entry with FieldsDescription in the field declarations
        /// below.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Status = "Status";
            public static readonly string ContractBank = "ContractBank";
            public static readonly string Description = "Description";
            public static readonly string TotalDebitBank = "TotalDebitBank";
            public static readonly string DebitBankManual = "DebitBankManual";
            public static readonly string TotalDebitBankManual = "TotalDebitBankManual";
            public static readonly string EnableCenterCost = "EnableCenterCost";
            public static readonly string OcrCode = "OcrCode";
            public static readonly string OcrCode2 = "OcrCode2";
            public static readonly string OcrCode3 = "OcrCode3";
            public static readonly string OcrCode4 = "OcrCode4";
            public static readonly string OcrCode5 = "OcrCode5";
            public static readonly string NotAccountExpense = "NotAccountExpense";
            public static readonly string NotAddJournalEntryWithoutValue = "NotAddJournalEntryWithoutValue";
            public static readonly string ReturnDateFile = "ReturnDateFile";
            public static readonly string ErroProcessamento = "ErroProcessamento";
            public static readonly string NrTentativaProcessamento = "NrTentativaProcessamento";
            public static readonly string UsuarioProcesso = "UsuarioProcesso";
            public static readonly string DataProcesso = "DataProcesso";
        }

        /// <summary>
        /// Display labels for the columns; EnableCenterCost has no separate label and reuses its
        /// column name.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string Status = "Status";
            public static readonly string ContractBank = "Contrato Bancário";
            public static readonly string Description = "Descrição";
            public static readonly string TotalDebitBank = "Debido do Banco";
            public static readonly string DebitBankManual = "Definir Manualmente";
            public static readonly string TotalDebitBankManual = "Debito do Banco ( Manual )";
            public static readonly string EnableCenterCost = "EnableCenterCost";
            public static readonly string OcrCode = "Centro de Lucro 1";
            public static readonly string OcrCode2 = "Centro de Lucro 2";
            public static readonly string OcrCode3 = "Centro de Lucro 3";
            public static readonly string OcrCode4 = "Centro de Lucro 4";
            public static readonly string OcrCode5 = "Centro de Lucro 5";
            public static readonly string NotAccountExpense = "Não contabilizar tarifas bancárias";
            public static readonly string NotAddJournalEntryWithoutValue = "Nao Adicionar lançamento sem Valor";
            public static readonly string ReturnDateFile = "Data do Arquivo";
            public static readonly string ErroProcessamento = "Erro no Processamento";
            public static readonly string NrTentativaProcessamento = "Número de Tentativa de Processamento";
            public static readonly string UsuarioProcesso = "Usuário Responsável";
            public static readonly string DataProcesso = "Data de Processamento";
        }

        /// <summary>
        /// This ID is the key GetByKey loads by. It is also the key under which ReturnFile stores
        /// this record's file, and the value copied into each occurrence's ReturnOfBank column.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);
        
        /// <summary>
        /// Stored as an int; the Status property casts it to and from ReturnBankStatusType.
        /// </summary>
        private TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, FieldsDescription.Status, DbType.Int32);
        private TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank, FieldsDescription.ContractBank, DbType.Int32);
        private TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, FieldsDescription.Description, 100);
        private TableAdapterField m_TotalDebitBank = new TableAdapterField(FieldsName.TotalDebitBank, FieldsDescription.TotalDebitBank, DbType.Decimal);
        private TableAdapterField m_DebitBankManual = new TableAdapterField(FieldsName.DebitBankManual, FieldsDescription.DebitBankManual, DbType.Boolean);
        private TableAdapterField m_TotalDebitBankManual = new TableAdapterField(FieldsName.TotalDebitBankManual, FieldsDescription.TotalDebitBankManual, DbType.Decimal);
        private TableAdapterField m_EnableCenterCost = new TableAdapterField(FieldsName.EnableCenterCost, FieldsDescription.EnableCenterCost, DbType.Boolean);
        private TableAdapterField m_OcrCode = new TableAdapterField(FieldsName.OcrCode, FieldsDescription.OcrCode, 10);
        private TableAdapterField m_OcrCode2 = new TableAdapterField(FieldsName.OcrCode2, FieldsDescription.OcrCode2, 10);
        private TableAdapterField m_OcrCode3 = new TableAdapterField(FieldsName.OcrCode3, FieldsDescription.OcrCode3, 10);
        private TableAdapterField m_OcrCode4 = new TableAdapterField(FieldsName.OcrCode4, FieldsDescription.OcrCode4, 10);
        private TableAdapterField m_OcrCode5 = new TableAdapterField(FieldsName.OcrCode5, FieldsDescription.OcrCode5, 10);
        private TableAdapterField m_NotAccountExpense = new TableAdapterField(FieldsName.NotAccountExpense, FieldsDescription.NotAccountExpense, DbType.Boolean);
        private TableAdapterField m_NotAddJournalEntryWithoutValue = new TableAdapterField(FieldsName.NotAddJournalEntryWithoutValue, FieldsDescription.NotAddJournalEntryWithoutValue, DbType.Boolean);
        private TableAdapterField m_ReturnDateFile = new TableAdapterField(FieldsName.ReturnDateFile, FieldsDescription.ReturnDateFile, DbType.DateTime);
        private TableAdapterField m_ErroProcessamento = new TableAdapterField(FieldsName.ErroProcessamento, FieldsDescription.ErroProcessamento, System.Data.DbType.Boolean);
        private TableAdapterField m_NrTentativaProcessamento = new TableAdapterField(FieldsName.NrTentativaProcessamento, FieldsDescription.NrTentativaProcessamento, System.Data.DbType.Int32);
        private TableAdapterField m_UsuarioProcesso = new TableAdapterField(FieldsName.UsuarioProcesso, FieldsDescription.UsuarioProcesso, 30);
        private TableAdapterField m_DataProcesso = new TableAdapterField(FieldsName.DataProcesso, FieldsDescription.DataProcesso, System.Data.DbType.DateTime);

        /// <summary>
        /// Starting with an empty Occurrences list means the save and remove handlers never meet a
        /// null list when no select has run. The four handlers tie the child rows and the file to
        /// the record's add, update, remove and select.
        /// </summary>
        public ReturnBank() : base(Definition.TableName, false)
        {
            Occurrences = new List<ReturnBankOcurrence>();
            OnAfterAdd += ReturnOfBank_OnAfterSave;
            OnAfterUpdate += ReturnOfBank_OnAfterSave;
            OnBeforeRemove += ReturnBank_OnBeforeRemove;
            OnAfterSelect += ReturnBank_OnAfterSelect;
        }

        /// <summary>
        /// Runs after a record is loaded. It fetches the occurrences whose ReturnOfBank equals ID,
        /// then loads all their reasons in one query rather than one query per occurrence.
        /// </summary>
        private void ReturnBank_OnAfterSelect(object Sender, TableAdapterEventArgs e)
        {
            Occurrences = DbMeldeVel.GetAll<ReturnBankOcurrence>(new KeyValuePair<string, object>(ReturnBankOcurrence.FieldsName.ReturnOfBank, ID));
            var retReasons = GetReasonBy(ID);

            // Reasons are handed out by occurrence ID. For occurrences 5 and 6 and reasons
            // pointing at 5, 5 and 6, occurrence 5 gets two reasons and 6 gets one. An occurrence
            // with no reasons gets an empty list.
            foreach (var item in Occurrences)
                item.Reasons = retReasons.Where(c => c.ReturnOfBankOccId == item.ID).ToList();
        }

        /// <summary>
        /// Queries the reason table (alias T1) joined to the occurrence table (alias T0) and keeps
        /// reasons whose occurrence belongs to returnId. Only reasons are returned, so an
        /// occurrence without reasons adds no rows.
        /// </summary>
        private List<ReturnBankOcurrenceReason> GetReasonBy(int returnId)
        {
            var occ = DbMeldeVel.CreateObject<ReturnBankOcurrence>();
            var occReason = DbMeldeVel.CreateObject<ReturnBankOcurrenceReason>();

            var q = new TableQuery(occReason, true, "T1");
            var occo = new TableQuery(occ, false, "T0");

            // The join condition matches T1.ReturnOfBankOccId against the T0.ID column, not
            // against a literal value.
            var j = new Join(occo, new WhereCollection(new QueryParam(occReason.Collumns[ReturnBankOcurrenceReason.FieldsName.ReturnOfBankOccId]) { Value1Column = new QueryParam(occ.Collumns[ReturnBankOcurrence.FieldsName.ID]) }));

            q.Joins.Add(j);
            q.Where.Add(new QueryParam(occ.Collumns[ReturnBankOcurrence.FieldsName.ReturnOfBank], returnId));
            return occReason.FillCollection<ReturnBankOcurrenceReason>(q, null);
        }

        /// <summary>
        /// Before the row goes, every occurrence is marked eState.Del so that SaveLines handles
        /// them as deletions. The stored file under the same ID is then removed.
        /// </summary>
        private void ReturnBank_OnBeforeRemove(object Sender, TableAdapterEventArgs e)
        {
            Occurrences.SetState(eState.Del);
            SaveLines(Occurrences);
            RemoveFile();
        }

        /// <summary>
        /// Runs after both add and update. ID is copied onto each occurrence before SaveLines, so
        /// lines added in memory are written linked to this record.
        /// </summary>
        private void ReturnOfBank_OnAfterSave(object Sender, TableAdapterEventArgs e)
        {
            Occurrences.ForEach(p => p.ReturnOfBank = ID);
            SaveLines(Occurrences);
            SaveFile();
        }

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }
        
        /// <summary>
        /// The cast does not check the value: a stored int with no matching enum member comes back
        /// as that bare number.
        /// </summary>
        public ReturnBankStatusType Status
        {
            get { return (ReturnBankStatusType)m_Status.GetInt32(); }
            set { m_Status.Value = value.To<int>(); }
        }

        public int ContractBank
        {
            get { return m_ContractBank.GetInt32(); }
            set { m_ContractBank.Value = value; }
        }

        public string Description
        {
            get { return m_Description.GetString(); }
            set { m_Description.Value = value; }
        }

        public decimal TotalDebitBank
        {
            get { return m_TotalDebitBank.GetDecimal(); }
            set { m_TotalDebitBank.Value = value; }
        }

        public bool DebitBankManual
        {
            get { return m_DebitBankManual.GetBoolean(); }
            set { m_DebitBankManual.Value = value; }
        }

        public decimal TotalDebitBankManual
        {
            get { return m_TotalDebitBankManual.GetDecimal(); }
            set { m_TotalDebitBankManual.Value = value; }
        }

        public string OcrCode
        {
            get { return m_OcrCode.GetString(); }
            set { m_OcrCode.Value = value; }
        }

        public string OcrCode2
        {
            get { return m_OcrCode2.GetString(); }
            set { m_OcrCode2.Value = value; }
        }

        public string OcrCode3
        {
            get { return m_OcrCode3.GetString(); }
            set { m_OcrCode3.Value = value; }
        }

        public string OcrCode4
        {
            get { return m_OcrCode4.GetString(); }
            set { m_OcrCode4.Value = value; }
        }

        public string OcrCode5
        {
            get { return m_OcrCode5.GetString(); }
            set { m_OcrCode5.Value = value; }
        }

        public bool EnableCenterCost
        {
            get { return m_EnableCenterCost.GetBoolean(); }
            set { m_EnableCenterCost.Value = value; }
        }

        public bool NotAccountExpense
        {
            get { return m_NotAccountExpense.GetBoolean(); }
            set { m_NotAccountExpense.Value = value; }
        }

        public bool NotAddJournalEntryWithoutValue
        {
            get { return m_NotAddJournalEntryWithoutValue.GetBoolean(); }
            set { m_NotAddJournalEntryWithoutValue.Value = value; }
        }

        public DateTime ReturnDateFile
        {
            get { return m_ReturnDateFile.GetDateTime(); }
            set { m_ReturnDateFile.Value = value; }
        }

        /// <summary>
        /// Filled by the select handler. Written through SaveLines by the save and remove handlers,
        /// which use each item's own state.
        /// </summary>
        public List<ReturnBankOcurrence> Occurrences { get; set; }

        /// <summary>
        /// Set this before add or update so that SaveFile stores it, or call LoadFile to read it
        /// back. When it is null, no file is written.
        /// </summary>
        public System.IO.MemoryStream File { get; set; }

        public bool ErroProcessamento 
        {
            get => m_ErroProcessamento.GetBoolean();
            set => m_ErroProcessamento.Value = value;
        }

        public int NrTentativaProcessamento
        {
            get => m_NrTentativaProcessamento.GetInt32();
            set => m_NrTentativaProcessamento.Value = value;
        }

        public string UsuarioProcesso
        {
            get => m_UsuarioProcesso.GetString();
            set => m_UsuarioProcesso.Value = value;
        }

        public DateTime DataProcesso
        {
            get { return m_DataProcesso.GetDateTime(); }
            set { m_DataProcesso.Value = value; }
        }


        /// <summary>
        /// Sets ID first so the base GetByKey, which takes no argument, has the key to load. A
        /// successful load also fires the select handler that fills Occurrences.
        /// </summary>
        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        /// <summary>
        /// Returns true both when File is null and after writing. When StateRecord is neither Add
        /// nor Upd, nothing is written but it still returns true. The ReturnFile row reuses this
        /// record's ID, so an add while ID is still 0 makes ReturnFile throw.
        /// </summary>
        public bool SaveFile()
        {
            if (File == null)
                return true;

            var f = DbMeldeVel.CreateObject<ReturnFile>();
            f.ID = ID;
            f.File = File;
         
            if (StateRecord == eState.Add)
                f.Add();
            if (StateRecord == eState.Upd)
                f.Update();
            return true;
        }

        /// <summary>
        /// Returns false and leaves File unchanged when no ReturnFile row has this ID.
        /// </summary>
        public bool LoadFile()
        {
            var f = DbMeldeVel.CreateObject<Cobranca.Antigo.ReturnsOfBank.ReturnFile>();

            if (!f.GetByKey(ID))
                return false;

            File = f.File;
            return true;
        }

        /// <summary>
        /// Looks up the file row by this record's ID and removes it.
        /// </summary>
        private void RemoveFile()
        {
            var f = DbMeldeVel.GetByKey<ReturnFile>(ID);
            f.Remove();
        }

        public DataTable GetByContract(int pContract)
        {
            var t = new TableQuery();
            t.Where.Add(new QueryParam(m_ContractBank, pContract));
            return GetData(t);
        }

        /// <summary>
        /// pStatus is converted with To&lt;int&gt;() and always added as a condition, so every call
        /// filters on status as well as on contract.
        /// </summary>
        public DataTable GetByContract(int pContract, ReturnBankStatusType? pStatus)
        {
            var t = new TableQuery(this, false);
            t.Where.Add(new QueryParam(m_ContractBank, pContract));
            t.Where.Add(new QueryParam(m_Status, pStatus.To<int>()));
            return GetData(t);
        }

        /// <summary>
        /// DateTime.MinValue means a date was not given. Start only gives ReturnDateFile &gt;=
        /// start, end only gives &lt;= end, both give Between, and neither gives no date filter.
        /// For example, a start with the end left at MinValue returns files dated on or after the
        /// start.
        /// </summary>
        public DataTable GetByContractAndDate(int pContract, ReturnBankStatusType? pStatus, DateTime dataStart, DateTime dateEnd)
        {
            var t = new TableQuery(this, false);
            t.Where.Add(new QueryParam(m_ContractBank, pContract));
            t.Where.Add(new QueryParam(m_Status, pStatus.To<int>()));
            if (dataStart.Date != DateTime.MinValue && dateEnd == DateTime.MinValue)
                t.Where.Add(new QueryParam(m_ReturnDateFile, eCondition.GreaterOrEqual, dataStart));
            if (dataStart.Date == DateTime.MinValue && dateEnd != DateTime.MinValue)
                t.Where.Add(new QueryParam(m_ReturnDateFile, eCondition.SmallerOrEqual, dateEnd));
            if (dataStart.Date != DateTime.MinValue && dateEnd != DateTime.MinValue)
                t.Where.Add(new QueryParam(m_ReturnDateFile, eCondition.Between, dataStart, dateEnd));
            return GetData(t);
        }
    }
}
