/*
 * Maps one row of a bill-of-exchange history table to typed properties on top of the TableAdapter
 * base, which gets the prefixed table name in the constructor. Each column is a TableAdapterField
 * that pairs its database name from FieldsName with a display label from FieldsDescription. Each
 * public property reads or writes that field's Value, so the instance itself holds the row's
 * state. Rows are read in two ways: one row by ID loaded into this instance, or a list of rows for
 * one bill of exchange built through a TableQuery.
 */
using Obberel.DI;
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    /// <summary>
    /// One instance stands for one history row; set the properties before saving, or call one of
    /// the lookups to fill them.
    /// </summary>
    public class BillOfExchangeHist : TableAdapter
    {
        public struct Definition
        {
            /// <summary>
            /// The name goes through DataBaseConstants.PrefixoDeTabela, so the physical table name
            /// carries whatever prefix that helper adds to "BillOfExchangeHist".
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BillOfExchangeHist");
        }

        /// <summary>
        /// Database column names, passed to the m_ field constructors below. Changing a value here
        /// changes which column that property reads and writes.
        /// </summary>
        public struct FieldsName
        {
            static public readonly string ID = "ID";
            static public readonly string BillOfExchange = "BillOfExchange";
            static public readonly string Status = "Status";
            static public readonly string Situation = "Situation";
            /// <summary>
            /// The Message property is stored in the AutoComments column, not in a column named
            /// Message. Comments has a separate column of its own.
            /// </summary>
            static public readonly string Message = "AutoComments";
            static public readonly string Comments = "Comments";
            static public readonly string UserName = "UserName";
            static public readonly string DateCreate = "DateCreate";
            static public readonly string DocType = "DocType";
            static public readonly string DocEntry = "DocEntry";
            static public readonly string CompanyId = "CompanyId";
            static public readonly string DataDeEnvio = "DataDeEnvio";
            static public readonly string TipoDeAmbiente = "TipoDeAmbiente";
            static public readonly string TemplateId = "TemplateId";
            static public readonly string ErroEnvioEmailTemplate = "ErroEnvioEmailTemplate";
            static public readonly string OcorrenciaBanco = "OcorrenciaBanco";
            static public readonly string JsonEnviadoNaApi = "JsonEnviadoNaApi";
            static public readonly string JsonRetornoApi = "JsonRetornoApi";
        }

        /// <summary>
        /// Portuguese display labels for each column, paired one to one with the FieldsName entries
        /// in the field declarations.
        /// </summary>
        public struct FieldsDescription
        {
            static public readonly string ID = "ID";
            static public readonly string BillOfExchange = "Num. do Boleto";
            static public readonly string Status = "Status";
            static public readonly string Situation = "Situação";
            static public readonly string Message = "Mensagem";
            static public readonly string Comments = "Observações";
            static public readonly string UserName = "Usuário";
            static public readonly string DateCreate = "Data";
            static public readonly string DocType = "Tipo de Documento";
            static public readonly string DocEntry = "Nº Contas a Receber";
            static public readonly string CompanyId = "Empresa";
            static public readonly string DataDeEnvio = "Data de envio de e-mail";
            static public readonly string TipoDeAmbiente = "Tipo de Ambiente";
            static public readonly string TemplateId = "Código Template";
            static public readonly string ErroEnvioEmailTemplate = "Erro Envio Email Template";
            static public readonly string OcorrenciaBanco = "Ocorrência Banco";
            static public readonly string JsonEnviadoNaApi = "JSON Enviado na Requisição API";
            static public readonly string JsonRetornoApi = "JSON Retornado na Requisição API";
        }

        /// <summary>
        /// ID is the only field built with the longer constructor form. GetByKey(int) writes its
        /// lookup key into this field.
        /// </summary>
        TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int64, 11, 0, true, true);
        TableAdapterField m_BillOfExchange = new TableAdapterField(FieldsName.BillOfExchange, FieldsDescription.BillOfExchange, DbType.Int64);
        TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, FieldsDescription.Status, DbType.Int32);
        TableAdapterField m_Situation = new TableAdapterField(FieldsName.Situation, FieldsDescription.Situation, DbType.Int32);
        TableAdapterField m_Message = new TableAdapterField(FieldsName.Message, FieldsDescription.Message, 400);
        TableAdapterField m_Comments = new TableAdapterField(FieldsName.Comments, FieldsDescription.Comments, 400);
        TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, FieldsDescription.UserName, 20);
        TableAdapterField m_DateCreate = new TableAdapterField(FieldsName.DateCreate, FieldsDescription.DateCreate, DbType.DateTime);
        TableAdapterField m_DocType = new TableAdapterField(FieldsName.DocType, FieldsDescription.DocType, DbType.Int32);
        TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int32);
        TableAdapterField m_CompanyId = new TableAdapterField(FieldsName.CompanyId, FieldsDescription.CompanyId, DbType.Int32);
        TableAdapterField m_DataDeEnvio = new TableAdapterField(FieldsName.DataDeEnvio, FieldsDescription.DataDeEnvio, DbType.DateTime);
        TableAdapterField m_TipoDeAmbiente = new TableAdapterField(FieldsName.TipoDeAmbiente, FieldsDescription.TipoDeAmbiente, DbType.Int32);
        TableAdapterField m_TemplateId = new TableAdapterField(FieldsName.TemplateId, FieldsDescription.TemplateId, DbType.Int32);
        TableAdapterField m_ErroEnvioEmailTemplate = new TableAdapterField(FieldsName.ErroEnvioEmailTemplate, FieldsDescription.ErroEnvioEmailTemplate, DbType.Boolean);
        TableAdapterField m_OcorrenciaBanco = new TableAdapterField(FieldsName.OcorrenciaBanco, FieldsDescription.OcorrenciaBanco, 400);
        TableAdapterField m_JsonEnviadoNaApi = new TableAdapterField(FieldsName.JsonEnviadoNaApi, FieldsDescription.JsonEnviadoNaApi, 4000);
        TableAdapterField m_JsonRetornoApi = new TableAdapterField(FieldsName.JsonRetornoApi, FieldsDescription.JsonRetornoApi, 4000);
        public BillOfExchangeHist()
            : base(Definition.TableName)
        { }
        public long ID { get { return m_ID.GetInt64(); } set { m_ID.Value = value; } }
        public long BillOfExchange { get { return m_BillOfExchange.GetInt64(); } set { m_BillOfExchange.Value = value; } }
        /// <summary>
        /// Stored as an Int32 column and cast to BoeStatusEnum on read. A stored number with no
        /// matching enum member still casts without error and comes back as that raw value.
        /// </summary>
        public BoeStatusEnum Status { get { return (BoeStatusEnum)m_Status.GetInt32(); } set { m_Status.Value = (int)value; } }
        public int Situation { get { return m_Situation.GetInt32(); } set { m_Situation.Value = value; } }
        public string Message { get { return m_Message.GetString(); } set { m_Message.Value = value; } }
        public string Comments { get { return m_Comments.GetString(); } set { m_Comments.Value = value; } }
        public string UserName { get { return m_UserName.GetString(); } set { m_UserName.Value = value; } }
        public DateTime DateCreate { get { return m_DateCreate.GetDateTime(); } set { m_DateCreate.Value = value; } }
        public int DocType { get { return m_DocType.GetInt32(); } set { m_DocType.Value = value; } }
        public int DocEntry { get { return m_DocEntry.GetInt32(); } set { m_DocEntry.Value = value; } }
        /// <summary>
        /// Backed by the CompanyId column, but callers reach it through the name CompanId.
        /// </summary>
        public int CompanId
        {
            get { return m_CompanyId.GetInt32(); }
            set { m_CompanyId.Value = value; }
        }

        public DateTime DataDeEnvio
        {
            get { return m_DataDeEnvio.GetDateTime(); }
            set { m_DataDeEnvio.Value = value; }
        }

        /// <summary>
        /// Copies the requested key into ID and then calls the inherited parameterless GetByKey, so
        /// the order matters: the lookup uses whatever ID holds at that moment. The int argument
        /// widens to the long ID without loss, and the bool result is passed back unchanged.
        /// </summary>
        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        public int TipoDeAmbiente
        {
            get => m_TipoDeAmbiente.GetInt32();
            set => m_TipoDeAmbiente.Value = value;
        }

        public int TemplateId
        {
            get => m_TemplateId.GetInt32();
            set => m_TemplateId.Value = value;
        }
        /// <summary>
        /// Read with GetBool from a Boolean column, unlike the integer and text fields around it.
        /// </summary>
        public bool ErroEnvioEmailTemplate
        {
            get => m_ErroEnvioEmailTemplate.GetBool();
            set => m_ErroEnvioEmailTemplate.Value = value;
        }

        public string OcorrenciaBanco
        {
            get => m_OcorrenciaBanco.GetString();
            set => m_OcorrenciaBanco.Value = value;
        }

        public string JsonEnviadoNaApi
        {
            get => m_JsonEnviadoNaApi.GetString();
            set => m_JsonEnviadoNaApi.Value = value;
        }

        public string JsonRetornoApi
        {
            get => m_JsonRetornoApi.GetString();
            set => m_JsonRetornoApi.Value = value;
        }
        /// <summary>
        /// Builds a TableQuery bound to this adapter with one equality condition on the
        /// BillOfExchange column. FillCollection turns the matching rows into new
        /// BillOfExchangeHist instances, so a bill with several history entries gives one list item
        /// per row.
        /// </summary>
        public List<BillOfExchangeHist> GetByBillOfExchange(int pID)
        {
            TableQuery query = new TableQuery(this);
            query.Where.Add(new QueryParam(m_BillOfExchange, pID));
            return FillCollection<BillOfExchangeHist>(query);
        }
    }
}
