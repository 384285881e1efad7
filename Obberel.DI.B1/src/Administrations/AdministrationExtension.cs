/*
 * Reads and writes SAP Business One's ADM1 company-address row through TableAdapter, with the same
 * layout as the OADM adapter. Every column pairs a name from FieldsName with a Portuguese label
 * from Description in a TableAdapterField. Each property reads its field with GetInt32 or
 * GetString and writes by assigning Value. The base gets ADM1, a non-empty company database name
 * replaces DBName, and Create is empty, so the class only works against a table that already
 * exists.
 */
using System.Data;

namespace Obberel.DI.B1.Administrations
{
    /// <summary>The company's address (ADM1).</summary>
    public class AdministrationExtension : TableAdapter
    {
        /// <summary>
        /// Column names as ADM1 spells them; each is passed to one field below, so a misspelled
        /// name points that field at a column that is not there.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Code = "Code";
            public static readonly string AddrType = "AddrType";
            public static readonly string Street = "Street";
            public static readonly string StreetNo = "StreetNo";
            public static readonly string Block = "Block";
            public static readonly string City = "City";
            public static readonly string County = "County";
            public static readonly string State = "State";
            public static readonly string ZipCode = "ZipCode";
            public static readonly string Country = "Country";
        }

        /// <summary>
        /// Labels paired with the column names, in the same order as FieldsName.
        /// </summary>
        public struct Description
        {
            public static readonly string Code = "Código";
            public static readonly string AddrType = "Tipo de Logradouro";
            public static readonly string Street = "Rua";
            public static readonly string StreetNo = "Número";
            public static readonly string Block = "Bairro";
            public static readonly string City = "Cidade";
            public static readonly string County = "Município";
            public static readonly string State = "Estado";
            public static readonly string ZipCode = "CEP";
            public static readonly string Country = "País";
        }

        /// <summary>
        /// Code is the only Int32 field; the other nine are string fields built with a name, a
        /// label and one number.
        /// </summary>
        private readonly TableAdapterField m_Code = new TableAdapterField(FieldsName.Code, Description.Code, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_AddrType = new TableAdapterField(FieldsName.AddrType, Description.AddrType, 20);
        private readonly TableAdapterField m_Street = new TableAdapterField(FieldsName.Street, Description.Street, 100);
        private readonly TableAdapterField m_StreetNo = new TableAdapterField(FieldsName.StreetNo, Description.StreetNo, 100);
        private readonly TableAdapterField m_Block = new TableAdapterField(FieldsName.Block, Description.Block, 100);
        private readonly TableAdapterField m_City = new TableAdapterField(FieldsName.City, Description.City, 100);
        private readonly TableAdapterField m_County = new TableAdapterField(FieldsName.County, Description.County, 100);
        private readonly TableAdapterField m_State = new TableAdapterField(FieldsName.State, Description.State, 3);
        private readonly TableAdapterField m_ZipCode = new TableAdapterField(FieldsName.ZipCode, Description.ZipCode, 20);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, Description.Country, 3);

        public AdministrationExtension() : base("ADM1", false)
        {
        }

        /// <summary>
        /// A null or empty name keeps DBName as the base constructor left it; any other value
        /// points the adapter at that company database.
        /// </summary>
        public AdministrationExtension(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>
        /// Code is read through GetInt32; the remaining properties read through GetString and all
        /// setters assign the value unchanged.
        /// </summary>
        public int Code { get { return m_Code.GetInt32(); } set { m_Code.Value = value; } }
        public string AddrType { get { return m_AddrType.GetString(); } set { m_AddrType.Value = value; } }
        public string Street { get { return m_Street.GetString(); } set { m_Street.Value = value; } }
        public string StreetNo { get { return m_StreetNo.GetString(); } set { m_StreetNo.Value = value; } }
        public string Block { get { return m_Block.GetString(); } set { m_Block.Value = value; } }
        public string City { get { return m_City.GetString(); } set { m_City.Value = value; } }
        public string County { get { return m_County.GetString(); } set { m_County.Value = value; } }
        public string State { get { return m_State.GetString(); } set { m_State.Value = value; } }
        public string ZipCode { get { return m_ZipCode.GetString(); } set { m_ZipCode.Value = value; } }
        public string Country { get { return m_Country.GetString(); } set { m_Country.Value = value; } }
    }
}
