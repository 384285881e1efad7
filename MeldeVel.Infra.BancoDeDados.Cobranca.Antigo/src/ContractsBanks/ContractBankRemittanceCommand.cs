/*
 * Describes one bank remittance command row: a two-character code, a description of up to 300
 * characters, and six boolean flags. Each value is kept in a TableAdapterField, and the properties
 * read it back with GetString or GetBool. The copy constructor runs the parameterless constructor
 * first, so the instance is bound to the prefixed table before CopyBy takes the other object's
 * values. Column names and display labels come from the nested FieldsName and FieldsDescription
 * structs, which the field initializers read.
 */
using Obberel.DI;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankRemittanceCommand : TableAdapter
    {
        /// <summary>
        /// ID is a string column of length 2, not an integer key, so codes are compared and stored
        /// as text.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, 2);
        private TableAdapterField m_Description = new TableAdapterField(FieldsName.Description, FieldsDescription.Description, 300);
        /// <summary>
        /// Each flag column uses the DbType.Boolean constructor, which is given no length.
        /// </summary>
        private TableAdapterField m_DueDateCommand = new TableAdapterField(FieldsName.DueDateCommand, FieldsDescription.DueDateCommand, DbType.Boolean);
        private TableAdapterField m_ChangeFieldCommand = new TableAdapterField(FieldsName.ChangeFieldCommand, FieldsDescription.ChangeFieldCommand, DbType.Boolean);
        private TableAdapterField m_DiscountComissionCommand = new TableAdapterField(FieldsName.DiscountComissionCommand, FieldsDescription.DiscountComissionCommand, DbType.Boolean);
        private TableAdapterField m_AbatementChange = new TableAdapterField(FieldsName.AbatementChange, FieldsDescription.AbatementChange, DbType.Boolean);
        private TableAdapterField m_ProcessamentoAutomatico = new TableAdapterField(FieldsName.ProcessamentoAutomatico, FieldsDescription.ProcessamentoAutomatico, DbType.Boolean);
        private TableAdapterField m_InclusaoDeProtestoNegativacao = new TableAdapterField(FieldsName.InclusaoDeProtestoNegativacao, FieldsDescription.InclusaoDeProtestoNegativacao, DbType.Boolean);
        
        /// <summary>
        /// The false passed to the base goes along with the table name, the same as in the other
        /// non-domain adapters here.
        /// </summary>
        public ContractBankRemittanceCommand() : base(Definition.TableName, false) { }
        
        /// <summary>
        /// Chaining to this() sets up the base with the table name before CopyBy runs on the given
        /// instance.
        /// </summary>
        public ContractBankRemittanceCommand(ContractBankRemittanceCommand pContractBankRemittanceCommand) : this() => CopyBy(pContractBankRemittanceCommand);

        public string ID { get => m_ID.GetString(); set => m_ID.Value = value; }
        public string Description { get => m_Description.GetString(); set => m_Description.Value = value; }
        /// <summary>
        /// The flags are read through GetBool, so callers get a bool and never the raw stored
        /// value.
        /// </summary>
        public bool DueDateCommand { get => m_DueDateCommand.GetBool(); set => m_DueDateCommand.Value = value; }
        public bool ChangeFieldCommand { get => m_ChangeFieldCommand.GetBool(); set => m_ChangeFieldCommand.Value = value; }
        public bool DiscountComissionCommand { get => m_DiscountComissionCommand.GetBool(); set => m_DiscountComissionCommand.Value = value; }
        public bool AbatementChange { get => m_AbatementChange.GetBool(); set => m_AbatementChange.Value = value; }
        public bool ProcessamentoAutomatico { get => m_ProcessamentoAutomatico.GetBool(); set => m_ProcessamentoAutomatico.Value = value; }
        public bool InclusaoDeProtestoNegativacao { get => m_InclusaoDeProtestoNegativacao.GetBool(); set => m_InclusaoDeProtestoNegativacao.Value = value; }

        public struct Definition
        {
            /// <summary>
            /// The table name passes through PrefixoDeTabela, like every adapter in this library.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankRemittanceCommand");
        }

        /// <summary>
        /// These strings are the column names the fields are built with; renaming one changes the
        /// column the adapter maps to.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Description = "Description";
            public static readonly string DueDateCommand = "DueDateCommand";
            public static readonly string ChangeFieldCommand = "ChangeFieldCommand";
            public static readonly string DiscountComissionCommand = "DiscountComissionCommand";
            public static readonly string AbatementChange = "AbatementChange";
            public static readonly string ProcessamentoAutomatico = "ProcessamentoAutomatico";
            public static readonly string InclusaoDeProtestoNegativacao = "InclusaoDeProtestoNegativacao";
        }

        /// <summary>
        /// These are Portuguese display labels paired with each column; they do not affect column
        /// mapping.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string Description = "Descrição";
            public static readonly string DueDateCommand = "Altera Vencimento";
            public static readonly string ChangeFieldCommand = "Atualiza Campo";
            public static readonly string DiscountComissionCommand = "Desconto";
            public static readonly string AbatementChange = "Abatimento";
            public static readonly string ProcessamentoAutomatico = "Processamento Automático";
            public static readonly string InclusaoDeProtestoNegativacao = "Inclusao de Protesto ou Negativacao";
        }
    }
}
