/*
 * Maps one table, named through DataBaseConstants.PrefixoDeTabela, whose rows tie a company, a
 * document object type and a document model to a report layout number and a description. Each
 * column is a TableAdapterField. The public properties read and write those fields. ObjectType and
 * ModelID are converted through DocumentObjectType and DocumentModelID, so callers work with enums
 * while the columns hold Int32 values. Validation runs from the base class's before-add and
 * before-update events, so an incomplete row throws before it is saved. Lookups either fill the
 * three properties that GetByKey takes and call the base GetByKey, or build a TableQuery and fill
 * a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.DI.B1.Documents;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.DocumentLayouts
{
    public class DocumentLayout : TableAdapter
    {
        /// <summary>
        /// Database column names; each field below pairs one of these with the label of the same
        /// member in FieldsDescription.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string CompanyID      = "CompanyID"          ;
            public static readonly string ObjectType     = "ObjectType"         ;
            public static readonly string ModelID        = "ModelID"            ;
            public static readonly string Description    = "Description"        ;
            public static readonly string ReportLayout   = "ReportLayout"       ;
        }

        public struct FieldsDescription
        {
            public static readonly string CompanyID      = "Empresa"            ;
            public static readonly string ObjectType     = "Código do Objeto"   ;
            public static readonly string ModelID        = "Modelo"             ;
            public static readonly string Description    = "Descrição"          ;
            public static readonly string ReportLayout   = "Código do Relatório";
        }

        public struct Definition
        {
            /// <summary>
            /// The table name is resolved once, when the struct's static fields are first used,
            /// from the prefix that DataBaseConstants supplies.
            /// </summary>
            public static readonly string TableDescription = DataBaseConstants.PrefixoDeTabela("DocumentLayout");
        }

        #region Campos

        /// <summary>
        /// CompanyID, ObjectType and ModelID are the three Int32 fields built with the longer
        /// constructor, and they are the ones GetByKey fills before the base lookup; Description is
        /// a 200-length text field and ReportLayout a plain Int32.
        /// </summary>
        private TableAdapterField m_CompanyID     = new TableAdapterField(FieldsName.CompanyID,    FieldsDescription.CompanyID,    DbType.Int32, 100, null, true, false);
        private TableAdapterField m_ObjectType    = new TableAdapterField(FieldsName.ObjectType,   FieldsDescription.ObjectType,   DbType.Int32, 100, null, true, false);
        private TableAdapterField m_ModelID       = new TableAdapterField(FieldsName.ModelID,      FieldsDescription.ModelID,      DbType.Int32, 100, null, true, false);
        private TableAdapterField m_Description   = new TableAdapterField(FieldsName.Description,  FieldsDescription.Description,  200);
        private TableAdapterField m_ReportLayout  = new TableAdapterField(FieldsName.ReportLayout, FieldsDescription.ReportLayout, DbType.Int32);

        #endregion

        #region Propriedades

        public int CompanyID
        {
            get { return m_CompanyID.GetInt32(); }
            set { m_CompanyID.Value = value      ; }
        }

        public eDocumentObjectType ObjectType
        {
            // The column stores an Int32: the getter maps it to eDocumentObjectType and the setter
            // maps it back, which is what lets ValidValues compare against
            // eDocumentObjectType.None.
            get { return DocumentObjectType.ToDocumentObjectTypeEnum(m_ObjectType.GetInt32()   ); }
            set { m_ObjectType.Value =       DocumentObjectType.ToInt32(value); }
        }

        public eDocumentModelID ModelID
        {
            get { return DocumentModelID.ToDocumentModelIDEnum(m_ModelID.GetInt32()   ); }
            set { m_ModelID.Value =    DocumentModelID.ToInt32(value); }
        }

        public string Description
        {
            get { return m_Description.GetString(); }
            set { m_Description.Value = value      ; }
        }

        public int ReportLayout
        {
            get { return m_ReportLayout.GetInt32(); }
            set { m_ReportLayout.Value = value; }
        }

        #endregion

        public DocumentLayout() :
            base(Definition.TableDescription)
        {
            // Validation is wired to the before-add and before-update events, like
            // InstructionProtest, which checks before saving.
            base.OnBeforeAdd    += DocumentLayout_OnAfterAdd   ;
            base.OnBeforeUpdate += DocumentLayout_OnAfterUpdate;
        }

        private void DocumentLayout_OnAfterUpdate(object Sender, TableAdapterEventArgs e)
        {
            ValidValues();
        }

        private void DocumentLayout_OnAfterAdd(object Sender, TableAdapterEventArgs e)
        {
            ValidValues();
        }

        /// <summary>
        /// Throws on the first empty value, checked in this order: company, model, object type,
        /// report layout. Zero counts as empty for the two int fields, and None for the two enums.
        /// For example, a row with CompanyID 5, a model set, ObjectType None and ReportLayout 0
        /// throws only the object type message.
        /// </summary>
        private void ValidValues()
        {
            if (this.CompanyID == 0)
                throw new Exception("O Campo [Empresa] não pode ser em branco.");

            if (this.ModelID == eDocumentModelID.None)
                throw new Exception("O Campo [modelo] não pode ser em branco.");

            if (this.ObjectType == eDocumentObjectType.None)
                throw new Exception("O Campo [Tipo de Documento] não pode ser em branco.");

            if (this.ReportLayout == 0)
                throw new Exception("O Campo [Tipo de Relatório] não pode ser em branco.");
        }

        /// <summary>
        /// Writes the three arguments into this instance's fields, then returns the bool from the
        /// base GetByKey. The instance itself therefore carries the lookup values and any row the
        /// base call loads.
        /// </summary>
        public bool GetByKey(int pCompanyID, 
                             eDocumentObjectType pObjectType,
                             eDocumentModelID pModelID)
        {
            CompanyID  = pCompanyID;
            ObjectType = pObjectType;
            ModelID    = pModelID;

            return base.GetByKey();
        }

        /// <summary>
        /// The query is built against this instance, and each matching row comes back from
        /// FillCollection as a separate DocumentLayout object.
        /// </summary>
        public List<DocumentLayout> GetByCompanyID(string pCompanyID)
        {
            TableQuery lData = new TableQuery(this);
            lData.Where.Add(new QueryParam(m_CompanyID , pCompanyID ));
            return FillCollection<DocumentLayout>(lData);
        }

        /// <summary>
        /// Works like GetByCompanyID with a second equality filter on ObjectType. Both conditions
        /// are added to the Where list, and the enum value itself is passed to QueryParam.
        /// </summary>
        public List<DocumentLayout> GetByObjectType(string pCompanyID, eDocumentObjectType pObjectType)
        {
            TableQuery lData = new TableQuery(this);
            lData.Where.Add(new QueryParam(m_CompanyID , pCompanyID ));
            lData.Where.Add(new QueryParam(m_ObjectType, pObjectType));
            return FillCollection<DocumentLayout>(lData);
        }


    }
}
