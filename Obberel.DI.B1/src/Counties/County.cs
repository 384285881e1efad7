/*
 * Maps the OCNT county table onto TableAdapter fields. The internal number, code, name, state and
 * IBGE code are exposed as typed properties that read and write each field's Value. AbsId and
 * AbsID are two names for one field. Create is empty, and the database can be picked by name at
 * construction.
 */
using System.Data;

namespace Obberel.DI.B1.Counties
{
    /// <summary>A county (município) of SAP Business One (OCNT), with its IBGE code.</summary>
    public class County : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string AbsId = "AbsId";
            public static readonly string Code = "Code";
            public static readonly string Name = "Name";
            public static readonly string State = "State";
            public static readonly string IbgeCode = "IbgeCode";
        }

        public struct Description
        {
            public static readonly string AbsId = "Nº Interno";
            public static readonly string Code = "Código";
            public static readonly string Name = "Nome";
            public static readonly string State = "Estado";
            public static readonly string IbgeCode = "Código IBGE";
        }

        private readonly TableAdapterField m_AbsId = new TableAdapterField(FieldsName.AbsId, Description.AbsId, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_Code = new TableAdapterField(FieldsName.Code, Description.Code, 20);
        private readonly TableAdapterField m_Name = new TableAdapterField(FieldsName.Name, Description.Name, 100);
        private readonly TableAdapterField m_State = new TableAdapterField(FieldsName.State, Description.State, 3);
        private readonly TableAdapterField m_IbgeCode = new TableAdapterField(FieldsName.IbgeCode, Description.IbgeCode, 20);

        public County() : base("OCNT", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the default DBName.
        /// </summary>
        public County(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        public int AbsId { get { return m_AbsId.GetInt32(); } set { m_AbsId.Value = value; } }
        /// <summary>
        /// Alias of AbsId. Both names read and write m_AbsId, so setting AbsID = 7 makes AbsId
        /// return 7 as well. Keep the two together when renaming.
        /// </summary>
        public int AbsID { get { return AbsId; } set { AbsId = value; } }
        public string Code { get { return m_Code.GetString(); } set { m_Code.Value = value; } }
        public string Name { get { return m_Name.GetString(); } set { m_Name.Value = value; } }
        public string State { get { return m_State.GetString(); } set { m_State.Value = value; } }
        /// <summary>
        /// IbgeCode is read as text with GetString, not as a number, so any leading zeros in a
        /// stored code come back unchanged.
        /// </summary>
        public string IbgeCode { get { return m_IbgeCode.GetString(); } set { m_IbgeCode.Value = value; } }
    }
}
