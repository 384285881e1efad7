/*
 * Maps rows of the ContractBankRemittanceAction table onto typed properties. Each row links a bank
 * contract to a code, a status and six boolean command flags. Status is stored as an integer and
 * exposed as BoeStatusEnum, while the flags are read through GetBool and written as plain
 * booleans. Rows load singly by ID through GetByKey, or together through GetAll, which passes
 * every row returned by GetData to FillCollection to get one object per row.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankRemittanceAction : TableAdapter
    {
        /// <summary>
        /// ID is the only field in this class built with the two trailing true arguments.
        /// GetByKey(int) sets it alone before the base lookup.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true,true);
        /// <summary>
        /// Holds the contract number as ordinary Int32 data, and neither lookup in this class
        /// filters on it.
        /// </summary>
        private TableAdapterField m_ContractBankID = new TableAdapterField(FieldsName.ContractBankID, FieldsDescription.ContractBankID, DbType.Int32);
        private TableAdapterField m_Code = new TableAdapterField(FieldsName.Code, FieldsDescription.Code, 3);
        private TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, FieldsDescription.Status, DbType.Int32);
        private TableAdapterField m_DueDateCommand = new TableAdapterField(FieldsName.DueDateCommand, FieldsDescription.DueDateCommand, DbType.Boolean);
        private TableAdapterField m_ChangeFieldCommand = new TableAdapterField(FieldsName.ChangeFieldCommand, FieldsDescription.ChangeFieldCommand, DbType.Boolean);
        private TableAdapterField m_DiscountComissionCommand = new TableAdapterField(FieldsName.DiscountComissionCommand, FieldsDescription.DiscountComissionCommand, DbType.Boolean);
        private TableAdapterField m_AbatementChange = new TableAdapterField(FieldsName.AbatementChange, FieldsDescription.AbatementChange, DbType.Boolean);
        private TableAdapterField m_ProcessamentoAutomatico = new TableAdapterField(FieldsName.ProcessamentoAutomatico, FieldsDescription.ProcessamentoAutomatico, DbType.Boolean);
        private TableAdapterField m_InclusaoDeProtestoNegativacao = new TableAdapterField(FieldsName.InclusaoDeProtestoNegativacao, FieldsDescription.InclusaoDeProtestoNegativacao, DbType.Boolean);

        public ContractBankRemittanceAction() : base(Definition.TableName) { }

        /// <summary>
        /// Runs the parameterless constructor so the base is bound to this table name, then hands
        /// the source object to CopyBy.
        /// </summary>
        public ContractBankRemittanceAction(ContractBankRemittanceAction pContractBankRemittanceAction) : this()
        {
            CopyBy(pContractBankRemittanceAction);
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankRemittanceAction");
        }

        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string ContractBankID = "ContractBankID";
            public static readonly string Code = "Code";
            public static readonly string Status = "Status";
            public static readonly string DueDateCommand = "DueDateCommand";
            public static readonly string ChangeFieldCommand = "ChangeFieldCommand";
            public static readonly string DiscountComissionCommand = "DiscountComissionCommand";
            public static readonly string AbatementChange = "AbatementChange";
            public static readonly string ProcessamentoAutomatico = "ProcessamentoAutomatico";
            public static readonly string InclusaoDeProtestoNegativacao = "InclusaoDeProtestoNegativacao";
        }

        /// <summary>
        /// Labels paired one to one with FieldsName, each the second argument of the matching
        /// field. Some are Portuguese labels, while DueDateCommand and Status reuse the field name
        /// itself.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string ContractBankID = "Contrato";
            public static readonly string Code = "Ocorrência";
            public static readonly string Status = "Status";
            public static readonly string DueDateCommand = "DueDateCommand";
            public static readonly string ChangeFieldCommand = "Altera Campo";
            public static readonly string DiscountComissionCommand = "Altera desconto comissionado";
            public static readonly string AbatementChange = "Altera Abatimento";
            public static readonly string ProcessamentoAutomatico = "Processamento Automático";
            public static readonly string InclusaoDeProtestoNegativacao = "Inclusao de Protesto ou Negativacao";
        }

        public int ID
        {
            get => m_ID.GetInt32();
            set => m_ID.Value = value;
        }

        public int ContractBankID
        {
            get => m_ContractBankID.GetInt32();
            set => m_ContractBankID.Value = value;
        }

        public string Code
        {
            get => m_Code.GetString();
            set => m_Code.Value = value;
        }

        /// <summary>
        /// The getter casts the stored integer straight to BoeStatusEnum, so a number with no
        /// matching member still comes back without error. The setter stores the member's integer
        /// through To&lt;int&gt;().
        /// </summary>
        public BoeStatusEnum Status
        {
            get => (BoeStatusEnum)m_Status.GetInt32();
            set => m_Status.Value = value.To<int>();
        }

        /// <summary>
        /// All six flag properties follow this one pattern: reads go through GetBool, and writes
        /// assign the bool to the field's Value.
        /// </summary>
        public bool DueDateCommand
        {
            get => m_DueDateCommand.GetBool();
            set => m_DueDateCommand.Value = value;
        }

        public bool ChangeFieldCommand
        {
            get => m_ChangeFieldCommand.GetBool();
            set => m_ChangeFieldCommand.Value = value;
        }

        public bool DiscountComissionCommand
        {
            get => m_DiscountComissionCommand.GetBool();
            set => m_DiscountComissionCommand.Value = value;
        }

        public bool AbatementChange
        {
            get => m_AbatementChange.GetBool();
            set => m_AbatementChange.Value = value;
        }

        public bool ProcessamentoAutomatico
        {
            get => m_ProcessamentoAutomatico.GetBool();
            set => m_ProcessamentoAutomatico.Value = value;
        }

        public bool InclusaoDeProtestoNegativacao
        {
            get => m_InclusaoDeProtestoNegativacao.GetBool();
            set => m_InclusaoDeProtestoNegativacao.Value = value;
        }

        /// <summary>
        /// The base lookup runs on the ID just set, and ID keeps that value whether GetByKey
        /// returns true or false.
        /// </summary>
        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        /// <summary>
        /// Calls GetData with no query, so the rows it returns decide the list, and FillCollection
        /// builds a separate object for each of them.
        /// </summary>
        public List<ContractBankRemittanceAction> GetAll()
        {
            return FillCollection<ContractBankRemittanceAction>(GetData().Rows);
        }
    }
}
