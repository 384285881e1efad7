/*
 * Maps a table of object codes attached to a parameter record. Each row has its own ID, a
 * ParameterID, and an object code stored as Int32 but exposed as eDocumentObjectType. Rows are
 * read either one at a time by ID through GetByKey, or as a list for one ParameterID through
 * GetByParameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.DI.B1.Documents;


namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters
{
    public class ParameterObjectCode : TableAdapter
    {
        private const int m_ParamterID = 1; 
        /// <summary>
        /// ID is the only field built with the longer constructor; GetByKey sets it before the base
        /// lookup.
        /// </summary>
        private TableAdapterField m_ID                = new TableAdapterField(FieldsName.ID           , Description.ID           , DbType.Int32, 100  , null, true , true);
        private TableAdapterField m_ParameterID       = new TableAdapterField(FieldsName.ParameterID  , Description.ParameterID  , DbType.Int32                    );
        private TableAdapterField m_ObjectCode        = new TableAdapterField(FieldsName.ObjectCode   , Description.ObjectCode   , DbType.Int32                    );

        public struct FieldsName
        {
             public static readonly string ID              = "ID"                    ;
             public static readonly string ParameterID     = "ParameterID"           ;
             public static readonly string ObjectCode      = "ObjectCode"            ;
             public static readonly string ObjectName      = "ObjectName"            ;
        }

        public struct Description
        {
            public static readonly string ID          = "ID"                    ;
            public static readonly string ParameterID = "ParameterID"           ;
            public static readonly string ObjectCode  = "ID do Objeto"          ;
            public static readonly string ObjectName  = "Nome do Objeto"        ;
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ParameterObjectCode");
        }

        #region Properties

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value      ; }
        }

        public int ParemterID
        {
            get { return m_ParameterID.GetInt32(); }
            set { m_ParameterID.Value = value     ; }
        }

        /// <summary>
        /// Converts through DocumentObjectType in both directions, so the column keeps the Int32
        /// form while callers use the enum.
        /// </summary>
        public eDocumentObjectType ObjectCode
        {
            get { return DocumentObjectType.ToDocumentObjectTypeEnum(m_ObjectCode.GetInt32()   ); }
            set { m_ObjectCode.Value =  DocumentObjectType.ToInt32(value); }
        }

        #endregion

        public ParameterObjectCode()
            : base(Definition.TableName)
        { 
        }

        public bool GetByKey(int pID)
        {
            ID = pID;
            return base.GetByKey();
        }

        /// <summary>
        /// Internal, so only this assembly can call it. It runs the query through base.GetData and
        /// passes the resulting rows to FillCollection, which returns one ParameterObjectCode per
        /// row with the given ParameterID.
        /// </summary>
        internal List<ParameterObjectCode> GetByParameter(int pParemterID)
        {
            TableQuery lData = new TableQuery(this);
            lData.Where.Add(new QueryParam(m_ParameterID , pParemterID));
            return base.FillCollection<ParameterObjectCode>(base.GetData(lData).Rows);
        }
    }
}
