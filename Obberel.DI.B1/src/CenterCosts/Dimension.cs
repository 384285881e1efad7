/*
 * Maps two SAP Business One tables, ODIM and OOCR, onto TableAdapter rows. Each class declares one
 * TableAdapterField per column and exposes it through a typed property that reads and writes that
 * field's Value. Column names come from FieldsName and captions from Description, so the same
 * strings serve both field construction and callers that build queries. Create is empty in both
 * classes, so they only read and write rows of tables that already exist.
 */
using System.Data;

namespace Obberel.DI.B1.CenterCosts
{
    /// <summary>A cost-accounting dimension of SAP Business One (ODIM), 1 to 5, active or not.</summary>
    public class Dimension : TableAdapter
    {
        /// <summary>
        /// Column names as stored in the table. Callers can use them to look up a field or to build
        /// a query condition.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string DimCode = "DimCode";
            public static readonly string DimName = "DimName";
            public static readonly string DimActive = "DimActive";
        }

        /// <summary>
        /// Portuguese captions, one per column, passed to each field next to its name.
        /// </summary>
        public struct Description
        {
            public static readonly string DimCode = "Dimensão";
            public static readonly string DimName = "Nome da Dimensão";
            public static readonly string DimActive = "Ativa";
        }

        private readonly TableAdapterField m_DimCode = new TableAdapterField(FieldsName.DimCode, Description.DimCode, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_DimName = new TableAdapterField(FieldsName.DimName, Description.DimName, 30);
        private readonly TableAdapterField m_DimActive = new TableAdapterField(FieldsName.DimActive, Description.DimActive, 1);

        /// <summary>
        /// No constructor here takes a company database, so DBName keeps the value TableAdapter
        /// gives it.
        /// </summary>
        public Dimension() : base("ODIM", false)
        {
        }

        /// <summary>
        /// Left empty, so calling it never creates or alters a table.
        /// </summary>
        public override void Create()
        {
        }

        public int DimCode { get { return m_DimCode.GetInt32(); } set { m_DimCode.Value = value; } }
        public string DimName { get { return m_DimName.GetString(); } set { m_DimName.Value = value; } }
        /// <summary>
        /// Stored as a one-character flag, read and written through YesNoClass. "Y" reads as Yes,
        /// "N" as No, and anything else, null included, as None. Writing None stores null.
        /// </summary>
        public eYesNo DimActive { get { return YesNoClass.ToYesNo(m_DimActive.GetString()); } set { m_DimActive.Value = YesNoClass.ToYesNoString(value); } }
    }

    /// <summary>A cost center (distribution rule) of a dimension (OOCR).</summary>
    public class CenterCostsCode : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string OcrCode = "OcrCode";
            public static readonly string OcrName = "OcrName";
            public static readonly string DimCode = "DimCode";
            public static readonly string Active = "Active";
        }

        public struct Description
        {
            public static readonly string OcrCode = "Centro de Custo";
            public static readonly string OcrName = "Nome do Centro de Custo";
            public static readonly string DimCode = "Dimensão";
            public static readonly string Active = "Ativo";
        }

        private readonly TableAdapterField m_OcrCode = new TableAdapterField(FieldsName.OcrCode, Description.OcrCode, DbType.String, 8, isPk: true);
        private readonly TableAdapterField m_OcrName = new TableAdapterField(FieldsName.OcrName, Description.OcrName, 30);
        private readonly TableAdapterField m_DimCode = new TableAdapterField(FieldsName.DimCode, Description.DimCode, DbType.Int32);
        private readonly TableAdapterField m_Active = new TableAdapterField(FieldsName.Active, Description.Active, 1);

        public CenterCostsCode() : base("OOCR", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb leaves DBName as the parameterless constructor set it, instead
        /// of clearing it.
        /// </summary>
        public CenterCostsCode(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        public override void Create()
        {
        }

        public string OcrCode { get { return m_OcrCode.GetString(); } set { m_OcrCode.Value = value; } }
        public string OcrName { get { return m_OcrName.GetString(); } set { m_OcrName.Value = value; } }
        public int DimCode { get { return m_DimCode.GetInt32(); } set { m_DimCode.Value = value; } }
        /// <summary>
        /// Kept as the raw stored string, unlike Dimension.DimActive, which goes through eYesNo.
        /// </summary>
        public string Active { get { return m_Active.GetString(); } set { m_Active.Value = value; } }
    }
}
