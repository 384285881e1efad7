/*
 * Maps a table that links a business partner, stored as CardCode and CardName, to a contract, a
 * company and a protest instruction group, each referred to by an Int32. Unlike
 * InstructionProtest, it subscribes to no events, so nothing here checks the values before add or
 * update. The properties simply read and write the TableAdapterField values.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.DI.B1.Documents;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.InstructionsProtest
{
    public class InstructionProtestPartner : TableAdapter
    {
        /// <summary>
        /// Id uses the longer constructor with length 11, default 0 and two true flags; the three
        /// Int32 references use the plain typed constructor.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, DescriptionName.Id, System.Data.DbType.Int32, 11, 0, true, true);
        private readonly TableAdapterField m_ContractBankId = new TableAdapterField(FieldsName.ContractBankId, DescriptionName.ContractBankId, System.Data.DbType.Int32);
        private readonly TableAdapterField m_CompanyId = new TableAdapterField(FieldsName.CompanyId, DescriptionName.CompanyId, System.Data.DbType.Int32);
        /// <summary>
        /// This is a plain Int32 column; nothing in this class ties it to an existing
        /// InstructionProtest row.
        /// </summary>
        private readonly TableAdapterField m_InstructionProtestId = new TableAdapterField(FieldsName.InstructionProtestId, DescriptionName.InstructionProtestId, System.Data.DbType.Int32);
        /// <summary>
        /// CardCode holds up to 30 characters and CardName up to 100.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, DescriptionName.CardCode, 30);
        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName, DescriptionName.CardName,100);

        /// <summary>
        /// Only passes the resolved table name to the base class.
        /// </summary>
        public InstructionProtestPartner() : 
            base(Definition.TableName)
        {
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("InstructionProtestPartner");
        }

        /// <summary>
        /// Database column names; the display labels with the same member names are in
        /// DescriptionName.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string ContractBankId = "ContractBankId";
            public static readonly string CompanyId = "CompanyId";
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string InstructionProtestId = "InstructionProtestId";
        }
        public struct DescriptionName
        {
            public static readonly string Id = "Código";
            public static readonly string ContractBankId = "Cod. do Contrato";
            public static readonly string CompanyId = "Cod. da Empresa";
            public static readonly string CardCode = "Cod. do Parceiro";
            public static readonly string CardName= "Parceiro de Negócio";
            public static readonly string InstructionProtestId = "Grupo de Protesto";
        }

        #region - Properties -
        
        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        public int ContractBankId
        {
            get { return m_ContractBankId.GetInt32(); }
            set { m_ContractBankId.Value = value; }
        }

        public int CompanyId
        {
            get { return m_CompanyId.GetInt32(); }
            set { m_CompanyId.Value = value; }
        }

        public string CardCode
        {
            get { return m_CardCode.GetString(); }
            set { m_CardCode.Value = value; }
        }

        public int InstructionProtestId
        {
            get { return m_InstructionProtestId.GetInt32(); }
            set { m_InstructionProtestId.Value = value; }
        }

        public string CardName
        {
            get { return m_CardName.GetString(); }
            set { m_CardName.Value = value; }
        }

        #endregion
    }
}
