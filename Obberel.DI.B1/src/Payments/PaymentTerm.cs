/*
 * Maps the OCTG payment term table onto TableAdapter fields: the numeric GroupNum, the term's
 * name, and two decimal rates. Each property reads or writes one TableAdapterField's Value. Create
 * does nothing, so rows of the existing table are only read or written. A company database can be
 * named at construction.
 */
using System.Data;

namespace Obberel.DI.B1.Payments
{
    /// <summary>A payment term (OCTG): its late-payment interest and volume discount.</summary>
    public class PaymentTerm : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string GroupNum = "GroupNum";
            public static readonly string PymntGroup = "PymntGroup";
            public static readonly string LatePyChrg = "LatePyChrg";
            public static readonly string VolumDscnt = "VolumDscnt";
        }

        public struct Description
        {
            public static readonly string GroupNum = "Código";
            public static readonly string PymntGroup = "Condição de Pagamento";
            public static readonly string LatePyChrg = "Juros por Atraso";
            public static readonly string VolumDscnt = "Desconto";
        }

        /// <summary>
        /// An Int32 column, the same type as Document.GroupNum, which holds a document's payment
        /// condition.
        /// </summary>
        private readonly TableAdapterField m_GroupNum = new TableAdapterField(FieldsName.GroupNum, Description.GroupNum, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_PymntGroup = new TableAdapterField(FieldsName.PymntGroup, Description.PymntGroup, 100);
        /// <summary>
        /// Read with GetDecimal, so a stored rate such as 2.5 comes back as exactly 2.5m rather
        /// than a rounded double.
        /// </summary>
        private readonly TableAdapterField m_LatePyChrg = new TableAdapterField(FieldsName.LatePyChrg, Description.LatePyChrg, DbType.Decimal, 19, 6);
        private readonly TableAdapterField m_VolumDscnt = new TableAdapterField(FieldsName.VolumDscnt, Description.VolumDscnt, DbType.Decimal, 19, 6);

        public PaymentTerm() : base("OCTG", false)
        {
        }

        public PaymentTerm(string companyDb) : this()
        {
            // A null or empty companyDb keeps the default DBName.
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public int GroupNum { get { return m_GroupNum.GetInt32(); } set { m_GroupNum.Value = value; } }
        public string PymntGroup { get { return m_PymntGroup.GetString(); } set { m_PymntGroup.Value = value; } }
        public decimal LatePyChrg { get { return m_LatePyChrg.GetDecimal(); } set { m_LatePyChrg.Value = value; } }
        public decimal VolumDscnt { get { return m_VolumDscnt.GetDecimal(); } set { m_VolumDscnt.Value = value; } }
    }
}
