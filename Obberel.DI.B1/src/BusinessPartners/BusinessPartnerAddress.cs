/*
 * Maps one row of CRD1, an address of a business partner, onto typed properties backed by
 * TableAdapterField objects. In this adapter a row is identified by three key fields together, the
 * partner code, the address name and the one-letter address type, so one partner can own many
 * rows. Column names and labels come from FieldsName and Description, except AddrType and
 * Building, which are defined with literals. Every property is a string and passes values straight
 * to its field.
 */
using System.Data;

namespace Obberel.DI.B1.BusinessPartners
{
    /// <summary>An address of a business partner (CRD1).</summary>
    public class BusinessPartnerAddress : TableAdapter
    {
        /// <summary>
        /// AdresType, the one-letter key, and AddrType, a 100-character column labelled as the
        /// street type, are different columns with near names; only AdresType has an entry here.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string CardCode = "CardCode";
            public static readonly string Address = "Address";
            public static readonly string AdresType = "AdresType";
            public static readonly string Street = "Street";
            public static readonly string StreetNo = "StreetNo";
            public static readonly string Block = "Block";
            public static readonly string City = "City";
            public static readonly string County = "County";
            public static readonly string State = "State";
            public static readonly string ZipCode = "ZipCode";
            public static readonly string Country = "Country";
        }

        public struct Description
        {
            public static readonly string CardCode = "Cód. do Parceiro";
            public static readonly string Address = "Endereço";
            public static readonly string AdresType = "Tipo de Endereço";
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
        /// All three of these fields carry isPk, so the key is the combination of CardCode, Address
        /// and AdresType, not CardCode alone; the same Address name can repeat under another
        /// AdresType.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, Description.CardCode, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_Address = new TableAdapterField(FieldsName.Address, Description.Address, DbType.String, 50, isPk: true);
        private readonly TableAdapterField m_AdresType = new TableAdapterField(FieldsName.AdresType, Description.AdresType, DbType.String, 1, isPk: true);
        /// <summary>
        /// AddrType and Building take their names and labels as literals rather than from the
        /// structs above, so a rename must be made in these lines.
        /// </summary>
        private readonly TableAdapterField m_AddrType = new TableAdapterField("AddrType", "Tipo de Logradouro", 100);
        private readonly TableAdapterField m_Building = new TableAdapterField("Building", "Complemento", 100);
        private readonly TableAdapterField m_Street = new TableAdapterField(FieldsName.Street, Description.Street, 100);
        private readonly TableAdapterField m_StreetNo = new TableAdapterField(FieldsName.StreetNo, Description.StreetNo, 100);
        private readonly TableAdapterField m_Block = new TableAdapterField(FieldsName.Block, Description.Block, 100);
        private readonly TableAdapterField m_City = new TableAdapterField(FieldsName.City, Description.City, 100);
        private readonly TableAdapterField m_County = new TableAdapterField(FieldsName.County, Description.County, 100);
        /// <summary>
        /// State and Country are limited to three characters, the same length used for State1 in
        /// BusinessPartner and for the country columns of the bank tables.
        /// </summary>
        private readonly TableAdapterField m_State = new TableAdapterField(FieldsName.State, Description.State, 3);
        private readonly TableAdapterField m_ZipCode = new TableAdapterField(FieldsName.ZipCode, Description.ZipCode, 20);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, Description.Country, 3);

        /// <summary>
        /// Binds the adapter to CRD1 with the same false flag as the other SAP table adapters.
        /// </summary>
        public BusinessPartnerAddress() : base("CRD1", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the base constructor's DBName.
        /// </summary>
        public BusinessPartnerAddress(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>
        /// Every property here is a string, the key parts included, and writes straight to its
        /// field's Value with no trimming or length check in this class.
        /// </summary>
        public string CardCode { get { return m_CardCode.GetString(); } set { m_CardCode.Value = value; } }
        public string Address { get { return m_Address.GetString(); } set { m_Address.Value = value; } }
        public string AdresType { get { return m_AdresType.GetString(); } set { m_AdresType.Value = value; } }
        public string AddrType { get { return m_AddrType.GetString(); } set { m_AddrType.Value = value; } }
        public string Building { get { return m_Building.GetString(); } set { m_Building.Value = value; } }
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
