/*
 * Maps one row of DSC1, an account of the company's own banks, onto typed properties backed by
 * private TableAdapterField objects, with column names in FieldsName and Portuguese labels in
 * Description. Besides single-row use it offers GetByBankCode, which hands DBName and a single
 * BankCode filter pair to B1Helper.GetAll and returns the list that call builds, one
 * HouseBankAccount per matching row. Because that query reads whatever database DBName names, give
 * the company database through the constructor before calling it.
 */
using System.Data;

namespace Obberel.DI.B1.Banks
{
    /// <summary>An account of the company's own banks (DSC1).</summary>
    public class HouseBankAccount : TableAdapter
    {
        /// <summary>
        /// FieldsName.BankCode is also the filter column of GetByBankCode, so renaming it changes
        /// both the mapping and that query.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string AbsEntry = "AbsEntry";
            public static readonly string BankCode = "BankCode";
            public static readonly string Country = "Country";
            public static readonly string Account = "Account";
            public static readonly string AccountChk = "AccountChk";
            public static readonly string Branch = "Branch";
            public static readonly string BranchChk = "BranchChk";
            public static readonly string GLAccount = "GLAccount";
        }

        public struct Description
        {
            public static readonly string AbsEntry = "Nº Interno";
            public static readonly string BankCode = "Banco";
            public static readonly string Country = "País";
            public static readonly string Account = "Conta";
            public static readonly string AccountChk = "Dígito da Conta";
            public static readonly string Branch = "Agência";
            public static readonly string BranchChk = "Dígito da Agência";
            public static readonly string GLAccount = "Conta Contábil";
        }

        /// <summary>
        /// AbsEntry is the Int32 field passing true last, as the keys of the other adapters do
        /// through isPk; AccountChk and BranchChk hold the check digits apart from Account and
        /// Branch, up to ten characters each.
        /// </summary>
        private readonly TableAdapterField m_AbsEntry = new TableAdapterField(FieldsName.AbsEntry, Description.AbsEntry, DbType.Int32, 11, 0, true);
        private readonly TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, Description.BankCode, 30);
        private readonly TableAdapterField m_Country = new TableAdapterField(FieldsName.Country, Description.Country, 3);
        private readonly TableAdapterField m_Account = new TableAdapterField(FieldsName.Account, Description.Account, 50);
        private readonly TableAdapterField m_AccountChk = new TableAdapterField(FieldsName.AccountChk, Description.AccountChk, 10);
        private readonly TableAdapterField m_Branch = new TableAdapterField(FieldsName.Branch, Description.Branch, 50);
        private readonly TableAdapterField m_BranchChk = new TableAdapterField(FieldsName.BranchChk, Description.BranchChk, 10);
        /// <summary>
        /// GLAccount is labelled as the ledger account and is limited to fifteen characters,
        /// shorter than the fifty allowed for Account and Branch.
        /// </summary>
        private readonly TableAdapterField m_GLAccount = new TableAdapterField(FieldsName.GLAccount, Description.GLAccount, 15);

        public HouseBankAccount() : base("DSC1", false)
        {
        }

        /// <summary>
        /// A null or empty companyDb keeps the DBName from the base constructor, which is also the
        /// database GetByBankCode will query.
        /// </summary>
        public HouseBankAccount(string companyDb) : this()
        {
            if (!string.IsNullOrEmpty(companyDb))
                DBName = companyDb;
        }

        /// <summary>SAP's tables exist already.</summary>
        public override void Create()
        {
        }

        /// <summary>The house bank accounts of a bank.</summary>
        public System.Collections.Generic.List<HouseBankAccount> GetByBankCode(string bankCode) =>
            Helpers.B1Helper.GetAll<HouseBankAccount>(DBName, new System.Collections.Generic.KeyValuePair<string, object>(FieldsName.BankCode, bankCode));

        /// <summary>
        /// Each getter reads through GetInt32 or GetString and each setter writes Value, so setting
        /// properties changes only this instance; GetByBankCode ignores them and uses only DBName
        /// and its argument.
        /// </summary>
        public int AbsEntry { get { return m_AbsEntry.GetInt32(); } set { m_AbsEntry.Value = value; } }
        public string BankCode { get { return m_BankCode.GetString(); } set { m_BankCode.Value = value; } }
        public string Country { get { return m_Country.GetString(); } set { m_Country.Value = value; } }
        public string Account { get { return m_Account.GetString(); } set { m_Account.Value = value; } }
        public string AccountChk { get { return m_AccountChk.GetString(); } set { m_AccountChk.Value = value; } }
        public string Branch { get { return m_Branch.GetString(); } set { m_Branch.Value = value; } }
        public string BranchChk { get { return m_BranchChk.GetString(); } set { m_BranchChk.Value = value; } }
        public string GLAccount { get { return m_GLAccount.GetString(); } set { m_GLAccount.Value = value; } }
    }
}
