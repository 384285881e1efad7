using System.Data;

namespace Obberel.DI.B1.Users
{
    /// <summary>A user of SAP Business One (OUSR): its internal id, user code and name.</summary>
    public class User : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string UserId = "USERID";
            public static readonly string UserCode = "USER_CODE";
            public static readonly string UserName = "U_NAME";
        }

        public struct Description
        {
            public static readonly string UserId = "Id do Usuário";
            public static readonly string UserCode = "Código do Usuário";
            public static readonly string UserName = "Nome do Usuário";
        }

        private readonly TableAdapterField m_UserId = new TableAdapterField(FieldsName.UserId, Description.UserId, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_UserCode = new TableAdapterField(FieldsName.UserCode, Description.UserCode, 25);
        private readonly TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, Description.UserName, 155);

        public User() : base("OUSR", false)
        {
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public int UserId { get { return m_UserId.GetInt32(); } set { m_UserId.Value = value; } }
        public string UserCode { get { return m_UserCode.GetString(); } set { m_UserCode.Value = value; } }
        public string UserName { get { return m_UserName.GetString(); } set { m_UserName.Value = value; } }
    }
}
