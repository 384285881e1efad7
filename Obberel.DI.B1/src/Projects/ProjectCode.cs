using System.Data;

namespace Obberel.DI.B1.Projects
{
    /// <summary>A project of SAP Business One (OPRJ), in the company database; active or not.</summary>
    public class ProjectCode : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string PrjCode = "PrjCode";
            public static readonly string PrjName = "PrjName";
            public static readonly string Active = "Active";
        }

        public struct Description
        {
            public static readonly string PrjCode = "Projeto";
            public static readonly string PrjName = "Nome do Projeto";
            public static readonly string Active = "Ativo";
        }

        private readonly TableAdapterField m_PrjCode = new TableAdapterField(FieldsName.PrjCode, Description.PrjCode, DbType.String, 20, isPk: true);
        private readonly TableAdapterField m_PrjName = new TableAdapterField(FieldsName.PrjName, Description.PrjName, 100);
        private readonly TableAdapterField m_Active = new TableAdapterField(FieldsName.Active, Description.Active, 1);

        public ProjectCode(string companyDb) : base("OPRJ", false)
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public string PrjCode { get { return m_PrjCode.GetString(); } set { m_PrjCode.Value = value; } }
        public string PrjName { get { return m_PrjName.GetString(); } set { m_PrjName.Value = value; } }
        public eYesNo Active { get { return YesNoClass.ToYesNo(m_Active.GetString()); } set { m_Active.Value = YesNoClass.ToYesNoString(value); } }
    }
}
