/*
 * Maps one row of CRD7 onto typed string properties: the tax IDs a business partner holds for one
 * address, up to five values. The key spans CardCode, Address and AddrType, mirroring the
 * three-part key of BusinessPartnerAddress, though there the one-letter type column is named
 * AdresType. Every TaxId column is a 32-character text field, and the properties store what they
 * are given without formatting or validation.
 */
using System.Data;

namespace Obberel.DI.B1.BusinessPartners
{
    /// <summary>The fiscal IDs of a business partner, per address (CRD7): TaxId0 the CNPJ, TaxId1 the state registration, TaxId4 the CPF.</summary>
    public class BusinessPartnerFiscalID : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string CardCode = "CardCode";
            public static readonly string Address = "Address";
            public static readonly string AddrType = "AddrType";
            /// <summary>
            /// TaxId2 and TaxId3 are labelled as the substitute state registration and the
            /// municipal registration, the two IDs the class summary does not mention.
            /// </summary>
            public static readonly string TaxId0 = "TaxId0";
            public static readonly string TaxId1 = "TaxId1";
            public static readonly string TaxId2 = "TaxId2";
            public static readonly string TaxId3 = "TaxId3";
            public static readonly string TaxId4 = "TaxId4";
        }

        public struct Description
        {
            public static readonly string CardCode = "Cód. do Parceiro";
            public static readonly string Address = "Endereço";
            public static readonly string AddrType = "Tipo de Endereço";
            public static readonly string TaxId0 = "CNPJ";
            public static readonly string TaxId1 = "Inscrição Estadual";
            public static readonly string TaxId2 = "Inscrição Estadual Substituto";
            public static readonly string TaxId3 = "Inscrição Municipal";
            public static readonly string TaxId4 = "CPF";
        }

        /// <summary>
        /// All three fields are flagged isPk; AddrType here is the one-letter key, unlike the
        /// 100-character AddrType column of BusinessPartnerAddress.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, Description.CardCode, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_Address = new TableAdapterField(FieldsName.Address, Description.Address, DbType.String, 50, isPk: true);
        private readonly TableAdapterField m_AddrType = new TableAdapterField(FieldsName.AddrType, Description.AddrType, DbType.String, 1, isPk: true);
        /// <summary>
        /// The TaxId fields use the shorter constructor with only a name, a label and a length,
        /// like the other plain text columns.
        /// </summary>
        private readonly TableAdapterField m_TaxId0 = new TableAdapterField(FieldsName.TaxId0, Description.TaxId0, 32);
        private readonly TableAdapterField m_TaxId1 = new TableAdapterField(FieldsName.TaxId1, Description.TaxId1, 32);
        private readonly TableAdapterField m_TaxId2 = new TableAdapterField(FieldsName.TaxId2, Description.TaxId2, 32);
        private readonly TableAdapterField m_TaxId3 = new TableAdapterField(FieldsName.TaxId3, Description.TaxId3, 32);
        private readonly TableAdapterField m_TaxId4 = new TableAdapterField(FieldsName.TaxId4, Description.TaxId4, 32);

        /// <summary>
        /// Binds the adapter to CRD7 with the same false flag as the other SAP table adapters.
        /// </summary>
        public BusinessPartnerFiscalID() : base("CRD7", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the DBName set by the base constructor.
        /// </summary>
        public BusinessPartnerFiscalID(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>
        /// Setting the key properties only changes this instance's fields; all three must hold the
        /// wanted partner, address and type to describe a single CRD7 row.
        /// </summary>
        public string CardCode { get { return m_CardCode.GetString(); } set { m_CardCode.Value = value; } }
        public string Address { get { return m_Address.GetString(); } set { m_Address.Value = value; } }
        public string AddrType { get { return m_AddrType.GetString(); } set { m_AddrType.Value = value; } }
        public string TaxId0 { get { return m_TaxId0.GetString(); } set { m_TaxId0.Value = value; } }
        public string TaxId1 { get { return m_TaxId1.GetString(); } set { m_TaxId1.Value = value; } }
        public string TaxId2 { get { return m_TaxId2.GetString(); } set { m_TaxId2.Value = value; } }
        public string TaxId3 { get { return m_TaxId3.GetString(); } set { m_TaxId3.Value = value; } }
        public string TaxId4 { get { return m_TaxId4.GetString(); } set { m_TaxId4.Value = value; } }
    }
}
