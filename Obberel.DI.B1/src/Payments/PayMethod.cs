/*
 * Maps the OPYM payment method table onto TableAdapter fields, with typed properties over each
 * field's Value. PayMethCod is the field declared with isPk: true. CllctAutor is read and written
 * through YesNoClass, so callers see eYesNo instead of the raw flag. Create is empty, and the
 * company database can be set at construction.
 */
using System.Data;

namespace Obberel.DI.B1.Payments
{
    /// <summary>A payment method (OPYM); CllctAutor says the bank collects it.</summary>
    public class PayMethod : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string PayMethCod = "PayMethCod";
            public static readonly string Descript = "Descript";
            public static readonly string Type = "Type";
            public static readonly string CllctAutor = "CllctAutor";
            public static readonly string BnkDflt = "BnkDflt";
        }

        public struct Description
        {
            public static readonly string PayMethCod = "Forma de Pagamento";
            public static readonly string Descript = "Descrição";
            public static readonly string Type = "Tipo";
            public static readonly string CllctAutor = "Autorização de Cobrança";
            public static readonly string BnkDflt = "Banco Padrão";
        }

        private readonly TableAdapterField m_PayMethCod = new TableAdapterField(FieldsName.PayMethCod, Description.PayMethCod, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_Descript = new TableAdapterField(FieldsName.Descript, Description.Descript, 100);
        private readonly TableAdapterField m_Type = new TableAdapterField(FieldsName.Type, Description.Type, 1);
        private readonly TableAdapterField m_CllctAutor = new TableAdapterField(FieldsName.CllctAutor, Description.CllctAutor, 1);
        private readonly TableAdapterField m_BnkDflt = new TableAdapterField(FieldsName.BnkDflt, Description.BnkDflt, 30);

        public PayMethod() : base("OPYM", false)
        {
        }

        public PayMethod(string companyDb) : this()
        {
            // A null or empty companyDb keeps the default DBName.
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public string PayMethCod { get { return m_PayMethCod.GetString(); } set { m_PayMethCod.Value = value; } }
        public string Descript { get { return m_Descript.GetString(); } set { m_Descript.Value = value; } }
        /// <summary>
        /// Type stays a raw one-character string, with no enum conversion.
        /// </summary>
        public string Type { get { return m_Type.GetString(); } set { m_Type.Value = value; } }
        /// <summary>
        /// Reading "Y" gives Yes, "N" gives No, and anything else, null included, gives None.
        /// Writing None stores null rather than "N", so the stored flag can end up empty.
        /// </summary>
        public eYesNo CllctAutor { get { return YesNoClass.ToYesNo(m_CllctAutor.GetString()); } set { m_CllctAutor.Value = YesNoClass.ToYesNoString(value); } }
        /// <summary>
        /// BnkDflt is plain text and is not checked against any bank table here.
        /// </summary>
        public string BnkDflt { get { return m_BnkDflt.GetString(); } set { m_BnkDflt.Value = value; } }
    }
}
