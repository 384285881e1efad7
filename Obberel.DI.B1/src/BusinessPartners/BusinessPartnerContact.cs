/*
 * Maps the contact persons of a business partner from OCPR and lists those belonging to one
 * partner. Each instance holds one contact row in four TableAdapterField objects.
 * GetByBusinessPartner passes DBName and a single CardCode filter pair to B1Helper.GetAll and
 * returns that call's list, one adapter per contact, without reading this instance's fields.
 */
using System.Collections.Generic;
using System.Data;
using Obberel.DI.B1.Helpers;

namespace Obberel.DI.B1.BusinessPartners
{
    /// <summary>The contact persons of a business partner (OCPR), with their e-mail.</summary>
    public class BusinessPartnerContact : TableAdapter
    {
        /// <summary>
        /// There is no Description struct in this class; the Portuguese labels are written inline
        /// in the field definitions below.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string CntctCode = "CntctCode";
            public static readonly string CardCode = "CardCode";
            public static readonly string Name = "Name";
            public static readonly string E_MailL = "E_MailL";
        }

        /// <summary>
        /// CntctCode is the Int32 key and is given no length; CardCode is not a key, which lets
        /// many contacts share one partner code and is why GetByBusinessPartner can return several
        /// rows.
        /// </summary>
        private readonly TableAdapterField m_CntctCode = new TableAdapterField(FieldsName.CntctCode, "Cód. do Contato", DbType.Int32, isPk: true);
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, "Cód. do Parceiro", DbType.String, 15);
        private readonly TableAdapterField m_Name = new TableAdapterField(FieldsName.Name, "Nome", DbType.String, 50);
        private readonly TableAdapterField m_E_MailL = new TableAdapterField(FieldsName.E_MailL, "E-mail", DbType.String, 100);

        public BusinessPartnerContact() : base("OCPR", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the base DBName, which is also the database the contact
        /// query runs against.
        /// </summary>
        public BusinessPartnerContact(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public int CntctCode { get { return m_CntctCode.GetInt32(); } set { m_CntctCode.Value = value; } }
        public string CardCode { get { return m_CardCode.GetString(); } set { m_CardCode.Value = value; } }
        public string Name { get { return m_Name.GetString(); } set { m_Name.Value = value; } }
        public string E_MailL { get { return m_E_MailL.GetString(); } set { m_E_MailL.Value = value; } }

        /// <summary>The contacts of the business partner.</summary>
        public List<BusinessPartnerContact> GetByBusinessPartner(string cardCode) =>
            B1Helper.GetAll<BusinessPartnerContact>(DBName, new KeyValuePair<string, object>(FieldsName.CardCode, cardCode));
    }
}
