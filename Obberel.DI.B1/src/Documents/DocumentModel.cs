/*
 * Maps the ONFM fiscal model table onto TableAdapter fields, giving typed access to the internal
 * number, model code, name and description. Each property reads or writes one TableAdapterField's
 * Value. Create does nothing, so rows are only read or written in the existing table, in the
 * database optionally named at construction.
 */
using System.Data;

namespace Obberel.DI.B1.Documents
{
    /// <summary>A fiscal document model of SAP Business One (ONFM): NfmCode "55" for an NF-e, ...</summary>
    public class DocumentModel : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string AbsEntry = "AbsEntry";
            public static readonly string NfmCode = "NfmCode";
            public static readonly string NfmName = "NfmName";
            public static readonly string NfmDescrip = "NfmDescrip";
        }

        public struct Description
        {
            public static readonly string AbsEntry = "Nº Interno";
            public static readonly string NfmCode = "Código do Modelo";
            public static readonly string NfmName = "Nome do Modelo";
            public static readonly string NfmDescrip = "Descrição do Modelo";
        }

        private readonly TableAdapterField m_AbsEntry = new TableAdapterField(FieldsName.AbsEntry, Description.AbsEntry, DbType.Int32, 11, 0, true);
        /// <summary>
        /// NfmCode is text, so a code such as "55" is matched as a string, not as a number.
        /// </summary>
        private readonly TableAdapterField m_NfmCode = new TableAdapterField(FieldsName.NfmCode, Description.NfmCode, 10);
        private readonly TableAdapterField m_NfmName = new TableAdapterField(FieldsName.NfmName, Description.NfmName, 30);
        private readonly TableAdapterField m_NfmDescrip = new TableAdapterField(FieldsName.NfmDescrip, Description.NfmDescrip, 100);

        public DocumentModel() : base("ONFM", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the default DBName.
        /// </summary>
        public DocumentModel(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>
        /// Empty, so the table is never created or altered from here.
        /// </summary>
        public override void Create()
        {
        }

        public int AbsEntry { get { return m_AbsEntry.GetInt32(); } set { m_AbsEntry.Value = value; } }
        /// <summary>
        /// Code, name and description are independent columns. Setting one leaves the others as
        /// they were.
        /// </summary>
        public string NfmCode { get { return m_NfmCode.GetString(); } set { m_NfmCode.Value = value; } }
        public string NfmName { get { return m_NfmName.GetString(); } set { m_NfmName.Value = value; } }
        public string NfmDescrip { get { return m_NfmDescrip.GetString(); } set { m_NfmDescrip.Value = value; } }
    }
}
