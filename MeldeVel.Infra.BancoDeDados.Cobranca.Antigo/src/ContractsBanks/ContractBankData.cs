/*
 * Maps rows of the ContractBankData table, each a description and value pair tied to a bank
 * contract number, onto typed properties backed by TableAdapterField instances. A row is read by
 * ID through GetByKey. GetByContract instead returns a list for one contract: it queries on the
 * ContractBank field and builds a new object for each returned row.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Collections.Generic;
using System.Data;
using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankData : TableAdapter
    {
        /// <summary>
        /// ID is the only field in this class built with the two trailing true arguments, and
        /// GetByKey(int) looks rows up by it alone.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, DescriptionName.ID, DbType.Int32, 11, 0, true,true);
        private TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank, DescriptionName.ContractBank, DbType.Int32);
        private TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, DescriptionName.Description, Size: 100);
        /// <summary>
        /// Value is held as text of up to 100 characters, like Description, so any typed value has
        /// to be turned into a string before it is stored here.
        /// </summary>
        private TableAdapterField m_Value = new TableAdapterField(FieldsName.Value, DescriptionName.Value, Size: 100);

        public ContractBankData() : base(Definition.TableName) { }

        public ContractBankData(ContractBankData pDataForBillOfExchange) : this()
        {
            CopyBy(pDataForBillOfExchange);
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankData");
        }

        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string ContractBank = "ContractBank";
            public static readonly string Description = "Description";
            public static readonly string Value = "Value";
        }

        public struct DescriptionName
        {
            public static readonly string ID = "Código";
            public static readonly string ContractBank = "Contrato Bancário";
            public static readonly string Description = "Descrição";
            public static readonly string Value = "Valor";
        }

        public int ID
        {
            get => m_ID.GetInt32();
            set => m_ID.Value = value;
        }

        public int ContractBank
        {
            get => m_ContractBank.GetInt32();
            set => m_ContractBank.Value = value;
        }

        public string Description
        {
            get => m_Description.GetString();
            set => m_Description.Value = value;
        }

        public string Value
        {
            get => m_Value.GetString();
            set => m_Value.Value = value;
        }

        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        /// <summary>
        /// Builds a query bound to this table with a single parameter pairing the ContractBank
        /// field with pContractBank. It runs the query through GetData and passes the returned rows
        /// to FillCollection to get one ContractBankData per row. The filter value comes from the
        /// argument, not from this instance's ContractBank property.
        /// </summary>
        public List<ContractBankData> GetByContract(int pContractBank)
        {
            TableQuery query = new TableQuery(this);
            QueryParam queryParam = new QueryParam(m_ContractBank, pContractBank);

            query.Where.Add(queryParam);

            return FillCollection<ContractBankData>(GetData(query).Rows);
        }
    }
}
