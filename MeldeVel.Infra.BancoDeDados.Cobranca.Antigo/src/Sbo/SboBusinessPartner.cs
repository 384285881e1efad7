/*
 * Maps the OCRD business partner table onto a TableAdapter and exposes the partner's code, name,
 * type and default bank details as properties. Column names and labels sit in the nested structs,
 * a private TableAdapterField holds each column, and the properties read or write those field
 * values. A partner is loaded by card code through GetByKey. Create is empty, so the class only
 * works against an existing table, and it offers no list query.
 */
using Obberel.DI;
using Obberel.DI.B1;
using System;
using System.Data;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    /// <summary>
    /// Entitdade da tabela de cliente/fornecedor
    /// </summary>
    public class SboBusinessPartner : TableAdapter
    {
        #region Definitions
        /// <summary>
        /// Nome das Tabelas (Definições)
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// Nome da Tabela: Cadastro de Cliente/Fornecedor
            /// </summary>
            public static readonly string TableName = "OCRD";
        }

        /// <summary>
        /// Nome das colunas (Definições)
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// These must match the OCRD columns exactly, since they name the columns read and
            /// written.
            /// </summary>
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string CardType = "CardType";
            public static readonly string DflBankKey = "DflBankKey";
            public static readonly string BankCode = "BankCode";
            public static readonly string DflBranch = "DflBranch";
            public static readonly string DflAccount = "DflAccount";
            public static readonly string BankCtlKey = "BankCtlKey";
        }

        /// <summary>
        /// Descrição das Colunas (Definições)
        /// </summary>
        public struct FieldsDescription
        {
            /// <summary>
            /// Labels passed as the second argument of each field; they are separate from the
            /// column names above.
            /// </summary>
            public static readonly string CardCode = "Codigo";
            public static readonly string CardName = "Nome do Parceiro";
            public static readonly string CardType = "Tipo";
            public static readonly string DflBankKey = "Banco Padrao Id";
            public static readonly string BankCode = "Banco Padrao Codigo";
            public static readonly string DflBranch = "Agencia Bancaria Padrao";
            public static readonly string DflAccount = "Contaa Bancaria Padrao";
            public static readonly string BankCtlKey = "Digito da Conta Bancária Padrao";
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public SboBusinessPartner() : base(Definition.TableName, false) { }


        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public SboBusinessPartner(string pCompanyDb) : this()
        {
            // The parameterless constructor sets the table name, so this one adds only the company
            // database.
            DBName = pCompanyDb;
        }
        #endregion

        /// <inheritdoc />
        public override void Create()
        {

        }

        #region Fields
        /// <summary>
        /// CardCode is the only field marked isPk: true, and unlike AbsEntry in the bank account
        /// table it is a String key, so lookups here go by text code.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, FieldsDescription.CardCode, DbType.String, 15, isPk: true);
        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName, FieldsDescription.CardName, 100);
        private readonly TableAdapterField m_CardType = new TableAdapterField(FieldsName.CardType, FieldsDescription.CardType, 1);
        /// <summary>
        /// DflBankKey is the only Int32 field here and is built without the numeric argument that
        /// the string fields carry.
        /// </summary>
        private readonly TableAdapterField m_DflBankKey = new TableAdapterField(FieldsName.DflBankKey, FieldsDescription.DflBankKey, DbType.Int32);
        private readonly TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, FieldsDescription.BankCode, 30);
        private readonly TableAdapterField m_DflBranch = new TableAdapterField(FieldsName.DflBranch, FieldsDescription.DflBranch, 50);
        private readonly TableAdapterField m_DflAccount = new TableAdapterField(FieldsName.DflAccount, FieldsDescription.DflAccount, 50);
        private readonly TableAdapterField m_BankCtlKey = new TableAdapterField(FieldsName.BankCtlKey, FieldsDescription.BankCtlKey, 10);
        #endregion

        #region Properties

        /// <summary>
        /// Preenche a entidade pela chave unica
        /// </summary>
        public bool GetByKey(string cardCode)
        {
            // The code is stored before calling the inherited GetByKey, which takes no argument
            // and so depends on CardCode already holding the key; its bool result is returned
            // unchanged.
            CardCode = cardCode;
            return GetByKey();
        }

        /// <summary>
        /// Codigo do Parceiro
        /// </summary>
        public string CardCode
        {
            // Each property reads through GetString or GetInt32, and its setter only assigns the
            // field's Value.
            get { return m_CardCode.GetString(); }
            set { m_CardCode.Value = value; }
        }

        /// <summary>
        /// Nome do parceiro
        /// </summary>
        public string CardName
        {
            get { return m_CardName.GetString(); }
            set { m_CardName.Value = value; }
        }

        /// <summary>
        /// Tipo de parceiro (Cliente/Fornecedor)
        /// </summary>
        public string CardType
        {
            get { return m_CardType.GetString(); }
            set { m_CardType.Value = value; }
        }

        /// <summary>
        /// ID do Banco Padrão
        /// </summary>
        public int DflBankKey
        {
            get { return m_DflBankKey.GetInt32(); }
            set { m_DflBankKey.Value = value; }
        }

        /// <summary>
        /// Codigo do Banco Padrão
        /// </summary>
        public string BankCode
        {
            // This is the partner's default bank code; SboBankAccounts.GetAll takes a bank code
            // together with a card code, so the two values can be combined to list the partner's
            // accounts at that bank.
            get { return m_BankCode.GetString(); }
            set { m_BankCode.Value = value; }
        }

        /// <summary>
        /// Agencia Padrão
        /// </summary>
        public string DflBranch
        {
            get { return m_DflBranch.GetString(); }
            set { m_DflBranch.Value = value; }
        }

        /// <summary>
        /// Conta Padrão
        /// </summary>
        public string DflAccount
        {
            get { return m_DflAccount.GetString(); }
            set { m_DflAccount.Value = value; }
        }

        /// <summary>
        /// Dígito da Conta
        /// </summary>
        public string BankCtlKey
        {
            get { return m_BankCtlKey.GetString(); }
            set { m_BankCtlKey.Value = value; }
        }

        #endregion
    }
}
