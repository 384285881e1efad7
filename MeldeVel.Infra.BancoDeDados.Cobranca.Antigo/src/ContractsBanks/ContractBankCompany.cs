/*
 * Maps one row of the ContractBankCompany table, keyed by a bank contract number together with a
 * company ID, onto typed properties. Each private TableAdapterField holds one column value. Each
 * public property reads its field through GetInt32 or GetString and writes it by assigning Value.
 * The nested structs supply the column names and display labels the fields are built with, plus
 * the table name passed to the base constructor. A row is loaded by setting both key properties
 * and then calling the base GetByKey, which the two-argument overload does in one step.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Data;
using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankCompany : TableAdapter
    {
        /// <summary>
        /// The two integer fields share the same argument list (Int32, 11, 0, true) and are the two
        /// values GetByKey(int, int) fills in before the lookup. The six string fields after them
        /// get only a name, a label and Size 15.
        /// </summary>
        private TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank, FieldsDescription.ContractBank, DbType.Int32, 11, 0, true);
        private TableAdapterField m_CompanyID = new TableAdapterField(FieldsName.CompanyID, FieldsDescription.CompanyID, DbType.Int32, 11, 0, true);
        private TableAdapterField m_PayMethCode = new TableAdapterField(FieldsName.PayMethCode, FieldsDescription.PayMethCode, Size: 15);
        private TableAdapterField m_AccountDown = new TableAdapterField(FieldsName.AccountDown, FieldsDescription.AccountDown, Size: 15);
        private TableAdapterField m_AccountDiscount = new TableAdapterField(FieldsName.AccountDiscount, FieldsDescription.AccountDiscount, Size: 15);
        private TableAdapterField m_AgenciaBanco = new TableAdapterField(FieldsName.AgenciaBanco, FieldsDescription.AgenciaBanco, Size: 15);
        private TableAdapterField m_ContaBanco = new TableAdapterField(FieldsName.ContaBanco, FieldsDescription.ContaBanco, Size: 15);
        private TableAdapterField m_ContaContabilBanco = new TableAdapterField(FieldsName.ContaContabilBanco, FieldsDescription.ContaContabilBanco, Size: 15);

        public ContractBankCompany() : base(Definition.TableName) { }

        /// <summary>
        /// Copy constructor. It runs the parameterless constructor first so the base is bound to
        /// the same table name, then hands the source object to the base CopyBy.
        /// </summary>
        public ContractBankCompany(ContractBankCompany pContractBankConfiguration) : this()
        {
            CopyBy(pContractBankConfiguration);
        }

        public struct Definition
        {
            /// <summary>
            /// Computed once, when the struct's statics first initialize, by passing the base name
            /// through DataBaseConstants.PrefixoDeTabela. Both constructors end up passing this
            /// value to the base.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankCompany");
        }
        public struct FieldsName
        {
            public static readonly string ContractBank = "ContractBank";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string PayMethCode = "PayMethCode";
            public static readonly string AccountDown = "AccountDown";
            public static readonly string AccountDiscount = "AccountDiscount";
            public static readonly string AgenciaBanco = "AgenciaBanco";
            public static readonly string ContaBanco = "ContaBanco";
            public static readonly string ContaContabilBanco = "ContaContabilBanco";
        }

        /// <summary>
        /// Labels paired entry by entry with FieldsName. Each field takes its label as the second
        /// constructor argument.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ContractBank = "Contrato Bancário";
            public static readonly string CompanyID = "Empresa";
            public static readonly string PayMethCode = "Forma de Pagamento";
            public static readonly string AccountDown = "Conta Contábil de Baixa";
            public static readonly string AccountDiscount = "Conta de Desconto";
            public static readonly string AgenciaBanco = "Agência";
            public static readonly string ContaBanco = "Conta Bancária";
            public static readonly string ContaContabilBanco = "Conta Contábil do banco";
        }

        public int ContractBank 
            {
            get => m_ContractBank.GetInt32();
            set => m_ContractBank.Value = value;
            }
        public int CompanyID 
            {
            get => m_CompanyID.GetInt32();
            set => m_CompanyID.Value = value;
            }
        public string PayMethCode 
            {
            get => m_PayMethCode.GetString();
            set => m_PayMethCode.Value = value;
            }
        public string AccountDown 
            {
            get => m_AccountDown.GetString();
            set => m_AccountDown.Value = value;
            }
        public string AccountDiscount 
            {
            get => m_AccountDiscount.GetString();
            set => m_AccountDiscount.Value = value;
            }
        public string AgenciaBanco 
            {
            get => m_AgenciaBanco.GetString();
            set => m_AgenciaBanco.Value = value;
            }
        public string ContaBanco 
            {
            get => m_ContaBanco.GetString();
            set => m_ContaBanco.Value = value;
            }
        public string ContaContabilBanco 
            {
            get => m_ContaContabilBanco.GetString();
            set => m_ContaContabilBanco.Value = value;
            }

        /// <summary>
        /// Loads the row for a contract and company pair. Both key properties are overwritten
        /// before the base lookup, so they keep the requested values whether GetByKey returns true
        /// or false.
        /// </summary>
        public bool GetByKey(int pContract, int pCompanyID)
        {
            ContractBank = pContract;
            CompanyID = pCompanyID;
            return GetByKey();
        }        
    }
    }
