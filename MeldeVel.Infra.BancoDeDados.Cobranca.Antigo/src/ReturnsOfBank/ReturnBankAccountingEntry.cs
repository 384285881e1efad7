/*
 * Maps one row of a prefixed table that links a bank return to an accounting entry, holding the
 * entry's document number, its debit and credit totals and its posting date. Each property reads
 * or writes its own TableAdapterField, and those fields give the TableAdapter base the column
 * name, label and type. GetByKey loads one row by id, while GetByReturn fetches every row for a
 * given return as a DataTable.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnBankAccountingEntry : TableAdapter
    {
        #region definition
        public struct Definition
        {
            /// <summary>
            /// The table name comes from the class name passed through PrefixoDeTabela, so renaming
            /// the class changes the table it maps to.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela(nameof(ReturnBankAccountingEntry));
        }
        public struct FieldsName
        {
            public static readonly string Id = "ID";
            public static readonly string ReturnOfBank = "ReturnOfBank";
            public static readonly string LcmDocEntry = "LcmDocEntry";
            public static readonly string LcmDebit = "LcmDebit";
            public static readonly string LcmCredit = "LcmCredit";
            public static readonly string DataLancamento = "DataLancamento";
        }
        public struct FieldsDescription
        {
            public static readonly string Id = "Codigo";
            public static readonly string ReturnOfBank = "Retorno";
            public static readonly string LcmDocEntry = "Lançamento Contabil";
            public static readonly string LcmDebit = "Total de Débito";
            public static readonly string LcmCredit = "Total de Crédito";
            public static readonly string DataLancamento = "Data do Lançamento";

        }
        #endregion

        #region constructor
        /// <summary>
        /// Each field is read and written only through the matching property below, with the column
        /// name taken from FieldsName and the label from FieldsDescription.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true, true); //--> Id
        private TableAdapterField m_ReturnOfBank = new TableAdapterField(FieldsName.ReturnOfBank, FieldsDescription.ReturnOfBank, DbType.Int32); //--> Retorno
        private TableAdapterField m_LcmDocEntry = new TableAdapterField(FieldsName.LcmDocEntry, FieldsDescription.LcmDocEntry, DbType.Int32); //--> Lançamento Contabil
        private TableAdapterField m_LcmDebit = new TableAdapterField(FieldsName.LcmDebit, FieldsDescription.LcmDebit, DbType.Decimal); //--> Total de Débito
        private TableAdapterField m_LcmCredit = new TableAdapterField(FieldsName.LcmCredit, FieldsDescription.LcmCredit, DbType.Decimal); //--> Total de Crédito
        private TableAdapterField m_DataLancamento = new TableAdapterField(FieldsName.DataLancamento, FieldsDescription.DataLancamento, DbType.DateTime2); //--> Data do Lançamento
        public ReturnBankAccountingEntry() : base(Definition.TableName, false) { }
        #endregion

        #region properties
        public int Id { get { return m_ID.GetInt32(); } set { m_ID.Value = value; } } //--> Id
        public int ReturnOfBank { get { return m_ReturnOfBank.GetInt32(); } set { m_ReturnOfBank.Value = value; } } //--> Retorno
        public int LcmDocEntry { get { return m_LcmDocEntry.GetInt32(); } set { m_LcmDocEntry.Value = value; } } //--> Lançamento Contabil
        public decimal LcmDebit { get { return m_LcmDebit.GetDecimal(); } set { m_LcmDebit.Value = value; } } //--> Total de Débito
        public decimal LcmCredit { get { return m_LcmCredit.GetDecimal(); } set { m_LcmCredit.Value = value; } } //--> Total de Crédito
        public DateTime? DataLancamento { get { return m_DataLancamento.GetDateTime(); } set { m_DataLancamento.Value = value; } } //--> Data do Lançamento
        #endregion

        #region method
        /// <summary>
        /// Writes pId into the Id field first and then returns the result of the inherited
        /// parameterless GetByKey, so that lookup runs with the new key already in place.
        /// </summary>
        public bool GetByKey(int pId)
        {
            Id = pId;
            return GetByKey();
        }
        /// <summary>
        /// Builds a query with a single condition, ReturnOfBank equal to pReturnOfBank, and returns
        /// what GetData yields; for return 42 it fetches every accounting-entry row whose
        /// ReturnOfBank column is 42.
        /// </summary>
        public DataTable GetByReturn(int pReturnOfBank)
        {
            TableQuery query = new TableQuery(this, false);
            query.Where.Add(new QueryParam(m_ReturnOfBank, pReturnOfBank));
            return GetData(query);
        }
        #endregion
    }
}
