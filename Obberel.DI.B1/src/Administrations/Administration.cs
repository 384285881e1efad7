/*
 * Reads and writes SAP Business One's OADM company row through TableAdapter. Each column is a
 * TableAdapterField built from a name in FieldsName and a label in Description, and each property
 * reads or writes its field's value. The base gets the table name OADM, and a non-empty company
 * database name replaces DBName. Create does nothing, so no table is ever created from here.
 */
using System.Data;

namespace Obberel.DI.B1.Administrations
{
    /// <summary>The company details of SAP Business One (OADM): name, tax IDs, currencies.</summary>
    public class Administration : TableAdapter
    {
        /// <summary>
        /// Column names exactly as OADM spells them; they are passed to the fields below and must
        /// match the table.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Code = "Code";
            public static readonly string CompnyName = "CompnyName";
            public static readonly string TaxIdNum = "TaxIdNum";
            public static readonly string RevOffice = "RevOffice";
            public static readonly string MainCurncy = "MainCurncy";
            public static readonly string SysCurrncy = "SysCurrncy";
            public static readonly string Country = "Country";
        }

        /// <summary>
        /// Labels paired with each column name when its field is built.
        /// </summary>
        public struct Description
        {
            public static readonly string Code = "Código";
            public static readonly string CompnyName = "Nome da Empresa";
            public static readonly string TaxIdNum = "CNPJ";
            public static readonly string RevOffice = "CPF";
            public static readonly string MainCurncy = "Moeda Corrente";
            public static readonly string SysCurrncy = "Moeda do Sistema";
            public static readonly string Country = "País";
        }

        /// <summary>
        /// Code is the only field declared with DbType.Int32 and backs the int property; the others
        /// are built with a name, a label and a single number.
        /// </summary>
        private readonly TableAdapterField m_Code = new TableAdapterField(FieldsName.Code, Description.Code, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_CompnyName = new TableAdapterField(FieldsName.CompnyName, Description.CompnyName, 100);
        private readonly TableAdapterField m_TaxIdNum = new TableAdapterField(FieldsName.TaxIdNum, Description.TaxIdNum, 32);
        private readonly TableAdapterField m_RevOffice = new TableAdapterField(FieldsName.RevOffice, Description.RevOffice, 32);
        private readonly TableAdapterField m_MainCurncy = new TableAdapterField(FieldsName.MainCurncy, Description.MainCurncy, 3);
        private readonly TableAdapterField m_SysCurrncy = new TableAdapterField(FieldsName.SysCurrncy, Description.SysCurrncy, 3);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, Description.Country, 3);

        public Administration() : base("OADM", false)
        {
        }

        /// <summary>
        /// A null or empty name leaves DBName as the base constructor set it.
        /// </summary>
        public Administration(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>
        /// Getters convert the stored value through GetInt32 or GetString; setters store the value
        /// as given.
        /// </summary>
        public int Code { get { return m_Code.GetInt32(); } set { m_Code.Value = value; } }
        public string CompnyName { get { return m_CompnyName.GetString(); } set { m_CompnyName.Value = value; } }
        public string TaxIdNum { get { return m_TaxIdNum.GetString(); } set { m_TaxIdNum.Value = value; } }
        public string RevOffice { get { return m_RevOffice.GetString(); } set { m_RevOffice.Value = value; } }
        public string MainCurncy { get { return m_MainCurncy.GetString(); } set { m_MainCurncy.Value = value; } }
        public string SysCurrncy { get { return m_SysCurrncy.GetString(); } set { m_SysCurrncy.Value = value; } }
        public string Country { get { return m_Country.GetString(); } set { m_Country.Value = value; } }
    }
}
