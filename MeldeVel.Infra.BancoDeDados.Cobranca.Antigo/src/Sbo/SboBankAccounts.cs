/*
 * Maps the OCRB table of business partner bank accounts onto a TableAdapter so its rows can be
 * read as objects. Column names and labels live in the nested structs, a private TableAdapterField
 * backs each column, and every public property reads or writes the value of that field. A lookup
 * by AbsEntry fills the current instance, while GetAll returns a new instance for each row that
 * matches a bank code and card code. Create does nothing, so this class never creates the table.
 */
using Obberel.DI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class SboBankAccounts : TableAdapter
    {
        #region Definitions
        /// <summary>
        /// Nome das Tabelas (Definições)
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// Nome da Tabela: Contas Bancárias de Parceiros de Negócios
            /// </summary>
            public static readonly string TableName = "OCRB";
        }

        /// <summary>
        /// Nome das colunas (Definições)
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// These strings are the OCRB column names used when queries are built, so each must
            /// match the database column exactly.
            /// </summary>
            public static readonly string AbsEntry = "AbsEntry";
            public static readonly string CardCode = "CardCode";
            public static readonly string Country = "Country";
            public static readonly string BankKey = "BankKey";
            public static readonly string BankCode = "BankCode";
            public static readonly string Branch = "Branch";
            public static readonly string BranchChk = "BranchChk";
            public static readonly string Account = "Account";
            public static readonly string ControlKey = "ControlKey";
        }

        /// <summary>
        /// Descrição das Colunas (Definições)
        /// </summary>
        public struct FieldsDescription
        {
            /// <summary>
            /// Labels passed as the second argument of each TableAdapterField below.
            /// </summary>
            public static readonly string AbsEntry = "Codigo";
            public static readonly string CardCode = "Codigo do Parceiro";
            public static readonly string Country = "País";
            public static readonly string BankKey = "Id do Banco";
            public static readonly string BankCode = "Codigo do Banco";
            public static readonly string Branch = "Agencia";
            public static readonly string BranchChk = "Agencia Dígito";
            public static readonly string Account = "Conta";
            public static readonly string ControlKey = "Conta Dígito";
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public SboBankAccounts() : base(Definition.TableName, false) { }

        /// <summary>
        /// Executa a criação da Tabela
        /// </summary>
        public override void Create() { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public SboBankAccounts(string pCompanyDb) : this()
        {
            // Runs after the parameterless constructor has set the table name, so DBName is all it
            // adds; the parameterless form leaves DBName at the base class's value.
            DBName = pCompanyDb;
        }
        #endregion

        #region Fields

        /// <summary>
        /// AbsEntry is the only field declared with isPk: true, BankKey is the only other Int32
        /// field, and the rest use the overload that takes a name, a label and a number.
        /// </summary>
        private readonly TableAdapterField m_AbsEntry = new TableAdapterField(FieldsName.AbsEntry, FieldsDescription.AbsEntry, DbType.Int32, 15, isPk: true);
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode, FieldsDescription.CardCode, 15);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, FieldsDescription.Country, 3);
        private readonly TableAdapterField m_BankKey = new TableAdapterField(FieldsName.BankKey, FieldsDescription.BankKey, DbType.Int32);
        private readonly TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, FieldsDescription.BankCode, 30);
        private readonly TableAdapterField m_Branch = new TableAdapterField(FieldsName.Branch, FieldsDescription.Branch, 50);
        private readonly TableAdapterField m_BranchChk = new TableAdapterField(FieldsName.BranchChk, FieldsDescription.BranchChk, 5);
        private readonly TableAdapterField m_Account = new TableAdapterField(FieldsName.Account, FieldsDescription.Account, 50);
        private readonly TableAdapterField m_ControlKey = new TableAdapterField(FieldsName.ControlKey, FieldsDescription.ControlKey, 2);
        #endregion

        #region Properties

        /// <summary>
        /// Preenche a entidade pela chave unica
        /// </summary>
        public bool GetByKey(int absEntry)
        {
            // The key goes into AbsEntry first because the inherited GetByKey takes no argument
            // and works from the instance's fields; its bool result is returned as is.
            AbsEntry = absEntry;
            return GetByKey();
        }
        /// <summary>
        /// Codigo Interno da Conta
        /// </summary>
        public int AbsEntry
        {
            // Reads go through GetInt32 and writes store the value directly; setting a property
            // only changes the value held in the field object.
            get { return m_AbsEntry.GetInt32(); }
            set { m_AbsEntry.Value = value; }
        }

        /// <summary>
        /// Codigo do Parceiro de Negocio
        /// </summary>
        public string CardCode
        {
            // CardCode ties the account to a business partner and is one of the two filters of
            // GetAll.
            get { return m_CardCode.GetString(); }
            set { m_CardCode.Value = value; }
        }

        /// <summary>
        /// Codigo do País
        /// </summary>
        public string Country
        {
            get { return m_Country.GetString(); }
            set { m_Country.Value = value; }
        }

        /// <summary>
        /// Codigo Interno do Banco
        /// </summary>
        public int BankKey
        {
            get { return m_BankKey.GetInt32(); }
            set { m_BankKey.Value = value; }
        }

        /// <summary>
        /// Codigo do Banco
        /// </summary>
        public string BankCode
        {
            get { return m_BankCode.GetString(); }
            set { m_BankCode.Value = value; }
        }

        /// <summary>
        /// Agencia Bancária
        /// </summary>
        public string Branch
        {
            get { return m_Branch.GetString(); }
            set { m_Branch.Value = value; }
        }

        /// <summary>
        /// Dígito Agencia Bancária
        /// </summary>
        public string BranchChk
        {
            get { return m_BranchChk.GetString(); }
            set { m_BranchChk.Value = value; }
        }

        /// <summary>
        /// Conta Bancária
        /// </summary>
        public string Account
        {
            get { return m_Account.GetString(); }
            set { m_Account.Value = value; }
        }

        /// <summary>
        /// Dígito Conta Bancária
        /// </summary>
        public string ControlKey
        {
            get { return m_ControlKey.GetString(); }
            set { m_ControlKey.Value = value; }
        }
        #endregion

        #region Publics

        /// <summary>
        /// The query is built on this instance's table definition with two conditions, one on
        /// m_BankCode and one on m_CardCode, and FillCollection turns each resulting row into a new
        /// SboBankAccounts.
        /// </summary>
        public List<SboBankAccounts> GetAll(string bankCode, string cardCode)
        {
            var tq = new TableQuery(this, false);
            tq.Where.Add(new QueryParam(m_BankCode, bankCode));
            tq.Where.Add(new QueryParam(m_CardCode, cardCode));

            return FillCollection<SboBankAccounts>(tq);
        }
        #endregion
    }
}
