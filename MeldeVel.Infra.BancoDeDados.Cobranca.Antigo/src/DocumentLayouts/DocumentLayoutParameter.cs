/*
 * Keeps a single settings row, always addressed by ID 1, that holds three text values and three
 * boolean flags. When the base class raises OnAfterCreate, the handler adds that row with ID 1 and
 * three literal placeholder strings, using a separate instance from DbMeldeVel.CreateObject.
 * GetParameter later sets ID back to 1 and loads the row through the base GetByKey, so both paths
 * depend on the same constant. The properties wrap TableAdapterField values: text fields of length
 * 100 and Boolean flags.
 */
using System;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.DocumentLayouts
{
    public class DocumentLayoutParameter : TableAdapter
    {
        /// <summary>
        /// This is the only ID the class writes or reads. CreateParameter and GetParameter both use
        /// it, so changing it moves both the seeded row and the lookup.
        /// </summary>
        private const int iUniqueID = 1;

        public struct FieldsName
        {
            public static readonly string ID                   = "ID"                  ;
            public static readonly string CompanyDb            = "CompanyDb"           ;
            public static readonly string DocEntry             = "DocEntry"            ;
            public static readonly string DocType              = "DocType"             ;
            public static readonly string IsSetCompanyDb       = "IsSetCompanyDb"      ;
            public static readonly string IsSetDocEntry        = "IsSetDocEntry"       ;
            public static readonly string IsSetDocType         = "IsSetDocType"        ;
        }

        public struct Description
        {
            public static readonly string ID                    = "Código"                        ;
            public static readonly string CompanyDb             = "Banco de Dados"                ;
            public static readonly string DocEntry              = "Número do Documento"           ;
            public static readonly string DocType               = "Tipo de Documento"             ;
            public static readonly string IsSetCompanyDb        = "Atribuir Banco de Dados"       ;
            public static readonly string IsSetDocEntry         = "Atribuir Número do Documento"  ;
            public static readonly string IsSetDocType          = "Atribuir Tipo de Documento"    ;
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("DocumentLayoutParameter");
        }

        /// <summary>
        /// ID is the only field built with the longer constructor, and it is the one GetParameter
        /// sets before the base key lookup.
        /// </summary>
        private TableAdapterField m_ID              = new TableAdapterField(FieldsName.ID           , Description.ID         , DbType.Int32,  100   , null, true , false);
        private TableAdapterField m_CompanyDb       = new TableAdapterField(FieldsName.CompanyDb    , Description.CompanyDb  , 100); 
        private TableAdapterField m_DocEntry        = new TableAdapterField(FieldsName.DocEntry     , Description.DocEntry   , 100);
        private TableAdapterField m_DocType         = new TableAdapterField(FieldsName.DocType      , Description.DocType    , 100);
        private TableAdapterField m_IsSetCompanyDb  = new TableAdapterField(FieldsName.IsSetCompanyDb, Description.IsSetCompanyDb, DbType.Boolean);
        private TableAdapterField m_IsSetDocEntry   = new TableAdapterField(FieldsName.IsSetDocEntry , Description.IsSetDocEntry , DbType.Boolean);
        private TableAdapterField m_IsSetDocType    = new TableAdapterField(FieldsName.IsSetDocType  , Description.IsSetDocType  , DbType.Boolean);

        #region Properties

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value      ; }
        }

        public string CompanyDb
        {
            get { return m_CompanyDb.GetString(); }
            set { m_CompanyDb.Value = value      ; }
        }

        public string DocEntry
        {
            get { return m_DocEntry.GetString(); }
            set { m_DocEntry.Value = value      ; }
        }

        public string DocType
        {
            get { return m_DocType.GetString(); }
            set { m_DocType.Value = value      ; }
        }

        public bool IsSetCompanyDb
        {
            get { return m_IsSetCompanyDb.GetBool(); }
            set { m_IsSetCompanyDb.Value = value      ; }
        }

        public bool IsSetDocEntry
        {
            get { return m_IsSetDocEntry.GetBool(); }
            set { m_IsSetDocEntry.Value = value      ; }
        }

        public bool IsSetDocType
        {
            get { return m_IsSetDocType.GetBool(); }
            set { m_IsSetDocType.Value = value      ; }
        }

        #endregion

        public DocumentLayoutParameter()
            : base(Definition.TableName)
        {
            // The seed row is added in response to the base class's create event rather than from
            // the constructor itself.
            OnAfterCreate += new TableAdapterEventHandler(DocumentLayoutParameter_OnAfterCreate);
        }

        private void DocumentLayoutParameter_OnAfterCreate(object Sender, TableAdapterEventArgs e)
        {
            CreateParameter();
        }

        /// <summary>
        /// Builds a fresh instance rather than reusing this one, so the current object's field
        /// values stay untouched. The three strings are stored as literal text. The IsSet flags are
        /// not assigned before Add, so they go in with whatever value the new fields hold. The
        /// method is public, so callers may also run it directly.
        /// </summary>
        public void CreateParameter()
        {
            DocumentLayoutParameter lData = DbMeldeVel.CreateObject<DocumentLayoutParameter>();
            lData.ID          = iUniqueID;
            lData.CompanyDb   = "pCompanyDb";
            lData.DocEntry    = "pDocEntry";
            lData.DocType     = "pDocType";   
            lData.Add();
        }

        /// <summary>
        /// Returns the base GetByKey result for ID 1; on success the properties expose the stored
        /// values. Any ID already set on this instance is overwritten.
        /// </summary>
        public bool GetParameter()
        {
            ID = iUniqueID;
            return base.GetByKey();
        }
    }
}
