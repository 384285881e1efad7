/*
 * Reads and writes rows of the OACT account table through TableAdapter, with one TableAdapterField
 * per column. Each field is exposed as a typed property over its Value. AcctCode is the field
 * passed isPk: true. Create does nothing, and the company database can be chosen at construction.
 */
using System.Data;

namespace Obberel.DI.B1.ChartOfAccounts
{
    /// <summary>An account of the chart of accounts (OACT).</summary>
    public class ChartOfAccount : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string AcctCode = "AcctCode";
            public static readonly string AcctName = "AcctName";
            public static readonly string Postable = "Postable";
            public static readonly string Finanse = "Finanse";
            public static readonly string FormatCode = "FormatCode";
        }

        public struct Description
        {
            public static readonly string AcctCode = "Código da Conta";
            public static readonly string AcctName = "Nome da Conta";
            public static readonly string Postable = "Conta Analítica";
            public static readonly string Finanse = "Conta de Caixa";
            public static readonly string FormatCode = "Código Formatado";
        }

        /// <summary>
        /// The only field declared with isPk: true, so it is the one that identifies an account
        /// row.
        /// </summary>
        private readonly TableAdapterField m_AcctCode = new TableAdapterField(FieldsName.AcctCode, Description.AcctCode, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_AcctName = new TableAdapterField(FieldsName.AcctName, Description.AcctName, 100);
        private readonly TableAdapterField m_Postable = new TableAdapterField(FieldsName.Postable, Description.Postable, 1);
        private readonly TableAdapterField m_Finanse = new TableAdapterField(FieldsName.Finanse, Description.Finanse, 1);
        private readonly TableAdapterField m_FormatCode = new TableAdapterField(FieldsName.FormatCode, Description.FormatCode, 210);

        public ChartOfAccount() : base("OACT", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb leaves DBName at the value the parameterless constructor gives
        /// it.
        /// </summary>
        public ChartOfAccount(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public string AcctCode { get { return m_AcctCode.GetString(); } set { m_AcctCode.Value = value; } }
        public string AcctName { get { return m_AcctName.GetString(); } set { m_AcctName.Value = value; } }
        /// <summary>
        /// Postable and Finanse are one-character flags kept as raw strings. They get no Y/N
        /// conversion through YesNoClass, unlike PayMethod.CllctAutor.
        /// </summary>
        public string Postable { get { return m_Postable.GetString(); } set { m_Postable.Value = value; } }
        public string Finanse { get { return m_Finanse.GetString(); } set { m_Finanse.Value = value; } }
        /// <summary>
        /// FormatCode is a separate text column from AcctCode. Setting one never changes the other.
        /// </summary>
        public string FormatCode { get { return m_FormatCode.GetString(); } set { m_FormatCode.Value = value; } }
    }
}
