/*
 * Maps one branch row of OBPL onto typed properties: its Int32 BPLId, its name, two tax ID columns
 * and an address split into the same parts as BusinessPartnerAddress. The properties read and
 * write private TableAdapterField objects built from the FieldsName and Description structs, so an
 * instance holds a single branch. The OBPL table and the optional company database are handed to
 * TableAdapter through the constructors.
 */
using System.Data;

namespace Obberel.DI.B1.BusinessPlaces
{
    /// <summary>A branch of the company (OBPL), with its address and tax IDs.</summary>
    public class BusinessPlace : TableAdapter
    {
        public struct FieldsName
        {
            /// <summary>
            /// BPLId is the branch number and the only non-text column; the remaining names match
            /// the address columns of CRD1 except that there is no AdresType or Building.
            /// </summary>
            public static readonly string BPLId = "BPLId";
            public static readonly string BPLName = "BPLName";
            public static readonly string TaxIdNum = "TaxIdNum";
            public static readonly string RevOffice = "RevOffice";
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

        public struct Description
        {
            /// <summary>
            /// TaxIdNum is labelled CNPJ and RevOffice CPF, so the labels rather than the column
            /// names tell which ID each column holds.
            /// </summary>
            public static readonly string BPLId = "Filial";
            public static readonly string BPLName = "Nome da Filial";
            public static readonly string TaxIdNum = "CNPJ";
            public static readonly string RevOffice = "CPF";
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
        /// BPLId passes 11, 0 and true after DbType.Int32, the same pattern as AbsEntry in the bank
        /// adapters, with true in the place the text keys of other adapters name isPk.
        /// </summary>
        private readonly TableAdapterField m_BPLId = new TableAdapterField(FieldsName.BPLId, Description.BPLId, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_BPLName = new TableAdapterField(FieldsName.BPLName, Description.BPLName, 100);
        private readonly TableAdapterField m_TaxIdNum = new TableAdapterField(FieldsName.TaxIdNum, Description.TaxIdNum, 32);
        private readonly TableAdapterField m_RevOffice = new TableAdapterField(FieldsName.RevOffice, Description.RevOffice, 32);
        /// <summary>
        /// AddrType here is a 20-character text column labelled as the street type, not a key, and
        /// not the one-letter type found in CRD1 or CRD7.
        /// </summary>
        private readonly TableAdapterField m_AddrType = new TableAdapterField(FieldsName.AddrType, Description.AddrType, 20);
        private readonly TableAdapterField m_Street = new TableAdapterField(FieldsName.Street, Description.Street, 100);
        private readonly TableAdapterField m_StreetNo = new TableAdapterField(FieldsName.StreetNo, Description.StreetNo, 100);
        private readonly TableAdapterField m_Block = new TableAdapterField(FieldsName.Block, Description.Block, 100);
        private readonly TableAdapterField m_City = new TableAdapterField(FieldsName.City, Description.City, 100);
        private readonly TableAdapterField m_County = new TableAdapterField(FieldsName.County, Description.County, 100);
        /// <summary>
        /// State and Country are three characters long, the same length used for them in
        /// BusinessPartnerAddress, so values copied between the two fit.
        /// </summary>
        private readonly TableAdapterField m_State = new TableAdapterField(FieldsName.State, Description.State, 3);
        private readonly TableAdapterField m_ZipCode = new TableAdapterField(FieldsName.ZipCode, Description.ZipCode, 20);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, Description.Country, 3);

        /// <summary>
        /// Binds the adapter to OBPL with the same false flag as the other SAP table adapters.
        /// </summary>
        public BusinessPlace() : base("OBPL", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the base DBName, so the branch is read from the default
        /// database.
        /// </summary>
        public BusinessPlace(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>
        /// BPLId reads through GetInt32 and the other properties through GetString; no property
        /// here checks the tax IDs or the zip code before writing Value.
        /// </summary>
        public int BPLId { get { return m_BPLId.GetInt32(); } set { m_BPLId.Value = value; } }
        public string BPLName { get { return m_BPLName.GetString(); } set { m_BPLName.Value = value; } }
        public string TaxIdNum { get { return m_TaxIdNum.GetString(); } set { m_TaxIdNum.Value = value; } }
        public string RevOffice { get { return m_RevOffice.GetString(); } set { m_RevOffice.Value = value; } }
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
