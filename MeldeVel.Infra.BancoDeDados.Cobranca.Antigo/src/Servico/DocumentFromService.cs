/*
 * Extends the Document base with three integer user fields that record a service status for the
 * bill of exchange, the DANFE and the XML of a document. The constructor passes the company
 * database and object type straight to Document, and each status property reads or writes its own
 * TableAdapterField. Create is overridden with an empty body, so calling it on this type does
 * nothing.
 */
using Obberel.DI;
using Obberel.DI.B1.Documents;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico
{
    public class DocumentFromService : Document
    {
        #region Documento Metodos e Propriedades
        /// <summary>
        /// With no body and no base call, this override replaces whatever Document.Create does, so
        /// that step never runs for instances of this type.
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// The U_ prefix is part of each column name, and FieldsDescription repeats the same
        /// strings, so each label is identical to its column name.
        /// </summary>
        public struct FieldsName
        {
            //Campos usados para salvar o status que foi gravado o BOE no banco de dados
            public static readonly string BoeServiceStatus = "U_BoeServiceStatus";

            public static readonly string DanfeServiceStatus = "U_DanfeServiceStatus";

            public static readonly string XmlServiceStatus = "U_XmlServiceStatus";
        }

        public struct FieldsDescription
        {
            //Campos usados para salvar o status que foi gravado o BOE no banco de dados
            public static readonly string BoeServiceStatus = "U_BoeServiceStatus";

            public static readonly string DanfeServiceStatus = "U_DanfeServiceStatus";

            public static readonly string XmlServiceStatus = "U_XmlServiceStatus";
        }

        #endregion

        private readonly TableAdapterField m_BoeServiceStatus = new TableAdapterField(FieldsName.BoeServiceStatus, FieldsDescription.BoeServiceStatus, System.Data.DbType.Int32);
        private readonly TableAdapterField m_DanfeServiceStatus = new TableAdapterField(FieldsName.DanfeServiceStatus, FieldsDescription.DanfeServiceStatus, System.Data.DbType.Int32);
        private readonly TableAdapterField m_XmlServiceStatus = new TableAdapterField(FieldsName.XmlServiceStatus, FieldsDescription.XmlServiceStatus, System.Data.DbType.Int32);

        public DocumentFromService(string pCompanyDb, eDocumentObjectType pDocumentObjectType) : base(pCompanyDb, pDocumentObjectType)
        {
        }

        public int U_BoeServiceStatus
        {
            get
            {
                return m_BoeServiceStatus.GetInt32();
            }
            set
            {
                m_BoeServiceStatus.Value = value;
            }
        }

        public int U_DanfeServiceStatus
        {
            get
            {
                return m_DanfeServiceStatus.GetInt32();
            }
            set
            {
                m_DanfeServiceStatus.Value = value;
            }
        }

        public int U_XmlServiceStatus
        {
            get
            {
                return m_XmlServiceStatus.GetInt32();
            }
            set
            {
                m_XmlServiceStatus.Value = value;
            }
        }
    }
}
