/*
 * Maps one row of the SAP Business One bank list table ODSC onto typed properties. Each property
 * reads and writes the value held by its private TableAdapterField, so an instance carries the
 * state of a single bank row. Column names and display labels come from the two nested structs,
 * and the table name and optional company database are handed to TableAdapter through the
 * constructors.
 */
using System.Data;

namespace Obberel.DI.B1.Banks
{
    /// <summary>A bank of SAP Business One's bank list (ODSC).</summary>
    public class Bank : TableAdapter
    {
        /// <summary>
        /// Column names of ODSC; the same strings build the fields below, so editing one renames
        /// the column that field maps to.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string AbsEntry = "AbsEntry";
            public static readonly string BankCode = "BankCode";
            public static readonly string BankName = "BankName";
            public static readonly string CountryCod = "CountryCod";
        }

        public struct Description
        {
            public static readonly string AbsEntry = "Nº Interno";
            public static readonly string BankCode = "Código do Banco";
            public static readonly string BankName = "Nome do Banco";
            public static readonly string CountryCod = "País";
        }

        /// <summary>
        /// AbsEntry is the only Int32 field and passes true as its last argument, where the text
        /// keys of other adapters name isPk; the text fields give only a length.
        /// </summary>
        private readonly TableAdapterField m_AbsEntry = new TableAdapterField(FieldsName.AbsEntry, Description.AbsEntry, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, Description.BankCode, 30);
        private readonly TableAdapterField m_BankName = new TableAdapterField(FieldsName.BankName, Description.BankName, 250);
        private readonly TableAdapterField m_CountryCod = new TableAdapterField(FieldsName.CountryCod, Description.CountryCod, 3);

        public Bank() : base("ODSC", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb leaves DBName as the base constructor set it, so the call then
        /// behaves like the parameterless constructor.
        /// </summary>
        public Bank(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>
        /// Left empty because ODSC belongs to SAP Business One and exists already, so nothing is
        /// created here.
        /// </summary>
        public override void Create()
        {
        }

        public int AbsEntry { get { return m_AbsEntry.GetInt32(); } set { m_AbsEntry.Value = value; } }
        public string BankCode { get { return m_BankCode.GetString(); } set { m_BankCode.Value = value; } }
        public string BankName { get { return m_BankName.GetString(); } set { m_BankName.Value = value; } }
        public string CountryCod { get { return m_CountryCod.GetString(); } set { m_CountryCod.Value = value; } }
    }
}
