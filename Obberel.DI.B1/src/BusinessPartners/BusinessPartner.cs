/*
 * Maps one row of OCRD, a business partner, onto typed properties backed by private
 * TableAdapterField objects, and adds a lookup by partner code. The raw one-letter CardType is
 * kept as text, while CardTypeEnum derives an eCardType from it on every read and has no setter.
 * CollecAuth is stored as one character but exposed as eYesNo through YesNoClass.
 * GetByKey(cardCode) writes the code into the key field first and then relies on the base class's
 * parameterless GetByKey.
 */
using System.Data;

namespace Obberel.DI.B1.BusinessPartners
{
    /// <summary>The business partner's type (CardType): C customer, S supplier, L lead.</summary>
    public enum eCardType
    {
        /// <summary>
        /// cCustomer is the first member, so it is the default value of eCardType, and CardTypeEnum
        /// also falls back to it for any CardType other than S or L.
        /// </summary>
        cCustomer,
        cSupplier,
        cLid
    }

    /// <summary>A business partner of SAP Business One (OCRD).</summary>
    public class BusinessPartner : TableAdapter
    {
        /// <summary>
        /// CardFName has no entry here or in Description; its column name and label exist only as
        /// literals in m_CardFName, so code that picks columns from this struct cannot reach it.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string CardType = "CardType";
            public static readonly string Phone1 = "Phone1";
            public static readonly string Phone2 = "Phone2";
            public static readonly string E_Mail = "E_Mail";
            public static readonly string BillToDef = "BillToDef";
            public static readonly string ShipToDef = "ShipToDef";
            public static readonly string State1 = "State1";
            public static readonly string DflBranch = "DflBranch";
            public static readonly string DflAccount = "DflAccount";
            public static readonly string BankCode = "BankCode";
            public static readonly string IntrstRate = "IntrstRate";
            public static readonly string Discount = "Discount";
            public static readonly string CollecAuth = "CollecAuth";
            public static readonly string CntctPrsn = "CntctPrsn";
        }

        public struct Description
        {
            public static readonly string CardCode = "Código";
            public static readonly string CardName = "Nome";
            public static readonly string CardType = "Tipo";
            public static readonly string Phone1 = "Telefone 1";
            public static readonly string Phone2 = "Telefone 2";
            public static readonly string E_Mail = "E-mail";
            public static readonly string BillToDef = "Endereço de Cobrança";
            public static readonly string ShipToDef = "Endereço de Entrega";
            public static readonly string State1 = "Estado";
            public static readonly string DflBranch = "Agência";
            public static readonly string DflAccount = "Conta";
            public static readonly string BankCode = "Banco";
            public static readonly string IntrstRate = "Taxa de Juros";
            public static readonly string Discount = "Desconto";
            public static readonly string CollecAuth = "Autorização de Débito";
            public static readonly string CntctPrsn = "Pessoa de Contato";
        }

        /// <summary>
        /// CardCode is the only field flagged isPk, so in this adapter OCRD is keyed by the partner
        /// code alone, the value GetByKey(cardCode) fills in.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, Description.CardCode, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_CardFName = new TableAdapterField("CardFName", "Nome Fantasia", 100);
        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName, Description.CardName, 100);
        private readonly TableAdapterField m_CardType = new TableAdapterField(FieldsName.CardType, Description.CardType, 1);
        private readonly TableAdapterField m_Phone1 = new TableAdapterField(FieldsName.Phone1, Description.Phone1, 20);
        private readonly TableAdapterField m_Phone2 = new TableAdapterField(FieldsName.Phone2, Description.Phone2, 20);
        private readonly TableAdapterField m_E_Mail = new TableAdapterField(FieldsName.E_Mail, Description.E_Mail, 100);
        private readonly TableAdapterField m_BillToDef = new TableAdapterField(FieldsName.BillToDef, Description.BillToDef, 50);
        private readonly TableAdapterField m_ShipToDef = new TableAdapterField(FieldsName.ShipToDef, Description.ShipToDef, 50);
        private readonly TableAdapterField m_State1 = new TableAdapterField(FieldsName.State1, Description.State1, 3);
        private readonly TableAdapterField m_DflBranch = new TableAdapterField(FieldsName.DflBranch, Description.DflBranch, 50);
        private readonly TableAdapterField m_DflAccount = new TableAdapterField(FieldsName.DflAccount, Description.DflAccount, 50);
        private readonly TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, Description.BankCode, 30);
        /// <summary>
        /// IntrstRate and Discount are the only Decimal fields, both built with 19 and 6 after the
        /// type, where the Int32 keys of other adapters pass 11 and 0; their properties read
        /// through GetDecimal.
        /// </summary>
        private readonly TableAdapterField m_IntrstRate = new TableAdapterField(FieldsName.IntrstRate, Description.IntrstRate, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_Discount = new TableAdapterField(FieldsName.Discount, Description.Discount, DbType.Decimal, 19, 6);
        /// <summary>
        /// CollecAuth is a one-character text column; the property below never exposes the raw
        /// character but converts it to and from eYesNo.
        /// </summary>
        private readonly TableAdapterField m_CollecAuth = new TableAdapterField(FieldsName.CollecAuth, Description.CollecAuth, 1);
        private readonly TableAdapterField m_CntctPrsn = new TableAdapterField(FieldsName.CntctPrsn, Description.CntctPrsn, 90);

        /// <summary>
        /// Binds the adapter to OCRD and passes false to the base constructor, as every adapter
        /// over an existing SAP table here does.
        /// </summary>
        public BusinessPartner() : base("OCRD", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the DBName set by the base constructor rather than
        /// clearing it.
        /// </summary>
        public BusinessPartner(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>
        /// Left empty because OCRD is a SAP Business One table that exists already; nothing is
        /// created.
        /// </summary>
        public override void Create()
        {
        }

        public string CardCode { get { return m_CardCode.GetString(); } set { m_CardCode.Value = value; } }
        public string CardFName { get { return m_CardFName.GetString(); } set { m_CardFName.Value = value; } }
        public string CardName { get { return m_CardName.GetString(); } set { m_CardName.Value = value; } }
        /// <summary>
        /// Holds the raw one-letter code; to change the partner type write this property, since
        /// CardTypeEnum below is read-only and recomputed from it.
        /// </summary>
        public string CardType { get { return m_CardType.GetString(); } set { m_CardType.Value = value; } }
        /// <summary>
        /// Only exact upper-case S and L are matched: S gives cSupplier, L gives cLid, and C, a
        /// lower-case letter, an empty value or anything else gives cCustomer, so "s" yields
        /// cCustomer and not cSupplier.
        /// </summary>
        public eCardType CardTypeEnum => CardType == "S" ? eCardType.cSupplier : CardType == "L" ? eCardType.cLid : eCardType.cCustomer;
        public string Phone1 { get { return m_Phone1.GetString(); } set { m_Phone1.Value = value; } }
        public string Phone2 { get { return m_Phone2.GetString(); } set { m_Phone2.Value = value; } }
        public string E_Mail { get { return m_E_Mail.GetString(); } set { m_E_Mail.Value = value; } }
        public string BillToDef { get { return m_BillToDef.GetString(); } set { m_BillToDef.Value = value; } }
        public string ShipToDef { get { return m_ShipToDef.GetString(); } set { m_ShipToDef.Value = value; } }
        public string State1 { get { return m_State1.GetString(); } set { m_State1.Value = value; } }
        public string DflBranch { get { return m_DflBranch.GetString(); } set { m_DflBranch.Value = value; } }
        public string DflAccount { get { return m_DflAccount.GetString(); } set { m_DflAccount.Value = value; } }
        public string BankCode { get { return m_BankCode.GetString(); } set { m_BankCode.Value = value; } }
        public decimal IntrstRate { get { return m_IntrstRate.GetDecimal(); } set { m_IntrstRate.Value = value; } }
        public decimal Discount { get { return m_Discount.GetDecimal(); } set { m_Discount.Value = value; } }
        /// <summary>
        /// Reads the stored character through YesNoClass.ToYesNo and writes the string from
        /// ToYesNoString, so this setter only puts into the column what that mapping produces for
        /// an eYesNo value.
        /// </summary>
        public eYesNo CollecAuth { get { return YesNoClass.ToYesNo(m_CollecAuth.GetString()); } set { m_CollecAuth.Value = YesNoClass.ToYesNoString(value); } }
        public string CntctPrsn { get { return m_CntctPrsn.GetString(); } set { m_CntctPrsn.Value = value; } }

        /// <summary>
        /// Sets CardCode first so the key field holds cardCode when the parameterless GetByKey
        /// runs, then returns that call's result unchanged; CardCode stays set to cardCode even
        /// when the result is false.
        /// </summary>
        public bool GetByKey(string cardCode)
        {
            CardCode = cardCode;
            return GetByKey();
        }
    }
}
