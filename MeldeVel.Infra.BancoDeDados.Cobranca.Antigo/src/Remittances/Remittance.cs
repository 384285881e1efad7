/*
 * Maps a remittance header row to its table and keeps two child collections, the bill-of-exchange
 * lines and the attached files, in step with it through TableAdapter events. Selecting a
 * remittance replaces both lists with the rows whose foreign key equals its ID. Adding or updating
 * it writes the header first, then stamps that ID on every child and saves them. Removing it
 * deletes the children before the header row. Query helpers look remittances up by bank contract,
 * status and date, and list the bills of exchange in a remittance through a three-table join.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using System;
using System.Collections.Generic;
using Obberel.DI;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances
{
    /// <summary>
    /// Passes the prefixed table name to TableAdapter; each TableAdapterField below is one column,
    /// built from the matching FieldsName entry (column name) and DescriptionName entry (label).
    /// </summary>
    public class Remittance : TableAdapter
    {
        /// <summary>
        /// Both lists start empty so the save and remove handlers can iterate them on a new
        /// remittance that was never selected; OnAfterAdd and OnAfterUpdate share one handler
        /// because both must push the header ID down to the children.
        /// </summary>
        public Remittance()
            : base(Definition.TableName, false)
        {
            this.Boes = new List<RemittanceBillOfExchange>();
            this.Files = new List<RemittanceFile>();
            OnAfterAdd += new TableAdapterEventHandler(LotOfRemittance_OnAfterSave);
            OnAfterUpdate += new TableAdapterEventHandler(LotOfRemittance_OnAfterSave);
            OnAfterSelect += new TableAdapterEventHandler(Remittance_OnAfterSelect);
            OnBeforeRemove += new TableAdapterEventHandler(Remittance_OnBeforeRemove);
        }

        public struct Definition
        {
            /// <summary>
            /// The physical table name comes from DataBaseConstants.PrefixoDeTabela, so it can
            /// differ from the literal Remittance.
            /// </summary>
            public static readonly String TableName = DataBaseConstants.PrefixoDeTabela("Remittance");
        }

        #region Fields

        /// <summary>
        /// Key column; GetBOEs uses this same field object both as the join target and as the
        /// filter on the remittance alias T2.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID,DescriptionName.ID,DbType.Int32, 11, 0, true, true);
        public int ID { get { return m_ID.GetInt32(); } set { m_ID.Value = value; } }

        /// <summary>
        /// Column names in the table; each entry pairs with the same-named entry in
        /// DescriptionName.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly String Description = "Description";
            public static readonly String Date = "Date";
            public static readonly String ContractBank = "ContractBank";
            public static readonly String Status = "Status";
            public static readonly String UserName = "UserName";
            public static readonly String Action = "Action";
            public static readonly String DueDate = "DueDate";
            public static readonly String SequenceRemittance = "SequenceRemittance";
            public static readonly String DiscountComission = "DiscountComission";
            public static readonly String ErroProcessoVan = "ErroProcessoVan";
            public static readonly String LogProcessoVan = "LogProcessoVan";
            public static readonly String DescontoEmValor = "DescontoEmValor";
            public static readonly String TipoProtestoNegativacao = "TipoProtestoNegativacao";
            public static readonly String DiasProtestoNegativacao = "DiasProtestoNegativacao";
        }
        /// <summary>
        /// Labels passed as the second TableAdapterField argument, next to the matching column
        /// name.
        /// </summary>
        public struct DescriptionName
        {
            public static readonly string ID = "Código";
            public static readonly String Description = "Descrição";
            public static readonly String Date = "Data";
            public static readonly String ContractBank = "Contrato Bancário";
            public static readonly String Status = "Status";
            public static readonly String UserName = "Usuário";
            public static readonly String Action = "Ocorrência";
            public static readonly String DueDate = "Vencimento";
            public static readonly String SequenceRemittance = "Nr.Remessa";
            public static readonly String DiscountComission = "Desconto Comissionado";
            public static readonly String ErroProcessoVan = "Erro na Integração com a VAN";
            public static readonly String LogProcessoVan = "Log da Integração com a VAN";
            public static readonly String DescontoEmValor = "Desconto Em Valor";
            public static readonly String TipoProtestoNegativacao = "Tipo de Protesto ou Negativacao";
            public static readonly String DiasProtestoNegativacao = "Dias para Protesto ou Negativacao";
        }

        #endregion

        #region Atributos

        /// <summary>
        /// String columns are declared with a numeric argument in place of a DbType: 60 here, 30
        /// for UserName, 3 for Action and 500 for LogProcessoVan.
        /// </summary>
        private TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, DescriptionName.Description, 60);
        public String Description { get { return m_Description.GetString(); } set { m_Description.Value = value; } }

        private TableAdapterField m_Date = new TableAdapterField(FieldsName.Date, DescriptionName.Date, DbType.DateTime);
        public DateTime Date { get { return m_Date.GetDateTime(); } set { m_Date.Value = value; } }

        private TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank, DescriptionName.ContractBank, DbType.Int32);
        public int ContractBank { get { return m_ContractBank.GetInt32(); } set { m_ContractBank.Value = value; } }

        private TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, DescriptionName.Status, DbType.Int32);
        /// <summary>
        /// Stored as a plain Int32; the getter casts whatever integer is in the column to
        /// RemittanceStatusType, so a number with no matching enum member still comes back as that
        /// raw value.
        /// </summary>
        public RemittanceStatusType Status 
        {
            get { return (RemittanceStatusType)m_Status.GetInt32(); } 
            set { m_Status.Value = value.To<int>(); } 
        }

        private TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, DescriptionName.UserName,30);
        public String UserName { get { return m_UserName.GetString(); } set { m_UserName.Value = value; } }

        private TableAdapterField m_Action = new TableAdapterField(FieldsName.Action, DescriptionName.Action,3);
        public String Action { get { return m_Action.GetString(); } set { m_Action.Value = value; } }

        private TableAdapterField m_DueDate = new TableAdapterField(FieldsName.DueDate, DescriptionName.DueDate, DbType.DateTime);
        public DateTime DueDate { get { return m_DueDate.GetDateTime(); } set { m_DueDate.Value = value; } }



        private TableAdapterField m_SequenceRemittance = new TableAdapterField(FieldsName.SequenceRemittance, DescriptionName.SequenceRemittance, DbType.Int32);
        public int SequenceRemittance { get { return m_SequenceRemittance.GetInt32(); } set { m_SequenceRemittance.Value = value.To<int>(); } }

        private TableAdapterField m_DiscountComission = new TableAdapterField(FieldsName.DiscountComission, DescriptionName.DiscountComission, DbType.Decimal);
        public decimal DiscountComission { get { return m_DiscountComission.GetDecimal(); } set { m_DiscountComission.Value = value; } }

        private TableAdapterField m_ErroProcessoVan = new TableAdapterField(FieldsName.ErroProcessoVan, DescriptionName.ErroProcessoVan, DbType.Boolean);
        public bool ErroProcessoVan { get => m_ErroProcessoVan.GetBool(); set => m_ErroProcessoVan.Value = value; }

        private TableAdapterField m_LogProcessoVan = new TableAdapterField(FieldsName.LogProcessoVan, DescriptionName.LogProcessoVan, 500);
        public string LogProcessoVan { get => m_LogProcessoVan.GetString(); set => m_LogProcessoVan.Value = value; }

        private TableAdapterField m_DescontoEmValor = new TableAdapterField(FieldsName.DescontoEmValor, DescriptionName.DescontoEmValor, DbType.Boolean);
        public bool DescontoEmValor { get => m_DescontoEmValor.GetBool(); set => m_DescontoEmValor.Value = value; }


        private TableAdapterField m_TipoProtestoNegativacao = new TableAdapterField(FieldsName.TipoProtestoNegativacao, DescriptionName.TipoProtestoNegativacao, DbType.Int32);
        public int TipoProtestoNegativacao { get => m_TipoProtestoNegativacao.GetInt32(); set => m_TipoProtestoNegativacao.Value = value.To<int>(); }

        private TableAdapterField m_DiasProtestoNegativacao = new TableAdapterField(FieldsName.DiasProtestoNegativacao, DescriptionName.DiasProtestoNegativacao, DbType.Int32);

        public int DiasProtestoNegativacao { get => m_DiasProtestoNegativacao.GetInt32(); set => m_DiasProtestoNegativacao.Value = value.To<int>(); }



        #endregion

        #region Relationships

        /// <summary>
        /// Lines linking this remittance to bills of exchange; replaced wholesale after a select
        /// and written by SaveLines after add and update and before remove. It must not be null
        /// when the remittance is saved, since the save handler calls ForEach on it.
        /// </summary>
        public List<RemittanceBillOfExchange> Boes { get; set; }

        /// <summary>
        /// Attached file rows, loaded, stamped and saved alongside Boes by the same handlers.
        /// </summary>
        public List<RemittanceFile> Files { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one condition on ContractBank and one on Status, compared as the enum's int value,
        /// and maps every returned row to a new Remittance through FillCollection.
        /// </summary>
        public List<Remittance> GetByContractBank(int pContractBank, RemittanceStatusType pStatus)
        {
            TableQuery Query = new TableQuery(this, false);
            Query.Where.Add(new QueryParam(this.m_ContractBank, pContractBank));
            Query.Where.Add(new QueryParam(this.m_Status, (int)pStatus));

            return FillCollection<Remittance>(GetData(Query).Rows);
        }

        /// <summary>
        /// Same filters as GetByContractBank plus a Between condition on Date whose bounds are
        /// date.FirstHour() and date.LastHour(), both derived from the single date argument.
        /// </summary>
        public List<Remittance> GetByContractBankAndDate(int pContractBank, RemittanceStatusType pStatus,DateTime date)
        {
            TableQuery Query = new TableQuery(this, false);
            Query.Where.Add(new QueryParam(this.m_ContractBank, pContractBank));
            Query.Where.Add(new QueryParam(this.m_Status, (int)pStatus));
            Query.Where.Add(new QueryParam(this.m_Date, eCondition.Between, date.FirstHour(), date.LastHour()));

            return FillCollection<Remittance>(GetData(Query).Rows);
        }

        /// <summary>
        /// Builds BillOfExchange as T0, joined to RemittanceBillOfExchange T1 on T0.ID =
        /// T1.BillOfExchange and to Remittance T2 on T1.RemittanceID = T2.ID, then filters T2.ID =
        /// pID. Each result row becomes one BillOfExchange, so a bill linked twice to the same
        /// remittance appears twice. The filter uses pID, not this instance's ID, so the call works
        /// on any Remittance object.
        /// </summary>
        public List<BillOfExchanges.BillOfExchange> GetBOEs(int pID)
        {
            var BillOfExchange = DbMeldeVel.CreateObject<BillOfExchanges.BillOfExchange>();
            var RemittanceBoe = DbMeldeVel.CreateObject<RemittanceBillOfExchange>();
            TableQuery queryByBoes = new TableQuery(BillOfExchange, true, "T0");
            TableQuery queryByRemittanceBoe = new TableQuery(RemittanceBoe, false, "T1");
            TableQuery queryByRemittance = new TableQuery(this, false, "T2");
            // Each join condition is a QueryParam on one table's field whose Value1Column points
            // at the other table's field.
            var boeIDField = new QueryParam(BillOfExchange.GetTableField(BillOfExchanges.BillOfExchange.FieldsName.ID));
            boeIDField.Value1Column = new QueryParam(RemittanceBoe.GetTableField(RemittanceBillOfExchange.FieldsName.BillOfExchangeID));
            var remittanceIDField = new QueryParam(RemittanceBoe.GetTableField(RemittanceBillOfExchange.FieldsName.RemittanceID));
            remittanceIDField.Value1Column = new QueryParam(m_ID);
            queryByBoes.Joins.Add(new Join(queryByRemittanceBoe, new WhereCollection(boeIDField)));
            queryByBoes.Joins.Add(new Join(queryByRemittance, new WhereCollection(remittanceIDField)));
            queryByBoes.Where.Add(new QueryParam(m_ID, pID));
            return FillCollection<BillOfExchanges.BillOfExchange>(GetData(queryByBoes).Rows);
        }

        /// <summary>
        /// Same three-table join as the overload above, but returns the raw DataTable and adds two
        /// columns from the link table: its ID, renamed LineId, and BoeInstallmentValue, the amount
        /// stored on that line.
        /// </summary>
        public DataTable GetBOEs(int pID, string pCompanyDb)
        {
            var BillOfExchange = DbMeldeVel.CreateObject<BillOfExchanges.BillOfExchange>();
            var RemittanceBoe = DbMeldeVel.CreateObject<RemittanceBillOfExchange>();
            TableQuery queryByBoes = new TableQuery(BillOfExchange, true, "T0");
            TableQuery queryByRemittanceBoe = new TableQuery(RemittanceBoe, false, "T1");
            TableQuery queryByRemittance = new TableQuery(this, false, "T2");

            // The link row's ID is aliased LineId so callers can tell it apart from the bill's own
            // ID in the same DataTable.
            TableAdapterField fIdLote = RemittanceBoe.Collumns[RemittanceBillOfExchange.FieldsName.ID];
            fIdLote.Alias = "LineId";
            queryByBoes.Fields.Add(fIdLote);

            TableAdapterField fBoleto = RemittanceBoe.Collumns[RemittanceBillOfExchange.FieldsName.BoeInstallmentValue];
            queryByBoes.Fields.Add(fBoleto);

            var boeIDField = new QueryParam(BillOfExchange.GetTableField(BillOfExchanges.BillOfExchange.FieldsName.ID));
            boeIDField.Value1Column = new QueryParam(RemittanceBoe.GetTableField(RemittanceBillOfExchange.FieldsName.BillOfExchangeID));
            var remittanceIDField = new QueryParam(RemittanceBoe.GetTableField(RemittanceBillOfExchange.FieldsName.RemittanceID));
            remittanceIDField.Value1Column = new QueryParam(m_ID);
            queryByBoes.Joins.Add(new Join(queryByRemittanceBoe, new WhereCollection(boeIDField)));
            queryByBoes.Joins.Add(new Join(queryByRemittance, new WhereCollection(remittanceIDField)));
            // Only the join to Remittance is set to JOIN explicitly; the join to the link table
            // keeps whatever relationship Join uses by default.
            queryByBoes.Joins[queryByBoes.Joins.Count - 1].RelationShip = eJoinRelationShip.JOIN;
            queryByBoes.Where.Add(new QueryParam(m_ID, pID));

            return GetData(queryByBoes);
        }

        /// <summary>
        /// Runs before the header row is removed, so its lines and files go first.
        /// </summary>
        private void Remittance_OnBeforeRemove(object Sender, TableAdapterEventArgs e)
        {
            // Both the slips and the files are marked deleted and saved in this handler.
            Boes.SetState(eState.Deleted);
            Files.SetState(eState.Deleted);
            SaveLines(Boes);
            SaveLines(Files);
        }

        #endregion

        #region Ações

        /// <summary>
        /// Runs after a remittance is read: both lists are reloaded from the database where
        /// RemittanceID equals this ID, discarding whatever they held before, including unsaved
        /// edits.
        /// </summary>
        private void Remittance_OnAfterSelect(object Sender, TableAdapterEventArgs e)
        {
            this.Boes = DbMeldeVel.GetAll<RemittanceBillOfExchange>(new KeyValuePair<string, object>(RemittanceBillOfExchange.FieldsName.RemittanceID, this.ID));
            this.Files = DbMeldeVel.GetAll<RemittanceFile>(new KeyValuePair<string, object>(RemittanceFile.FieldsName.RemittanceId, this.ID));
        }

        /// <summary>
        /// Runs after the header row is written, so this.ID is the value it was saved with. The IDs
        /// are stamped before SaveLines; otherwise the children would be written with their
        /// previous RemittanceID.
        /// </summary>
        private void LotOfRemittance_OnAfterSave(object Sender, TableAdapterEventArgs e)
        {
            Boes.ForEach(l => l.RemittanceID = this.ID);
            Files.ForEach(f => f.RemittanceId = this.ID);
            SaveLines(Boes);
            SaveLines(Files);
        }

        #endregion
    }
}
