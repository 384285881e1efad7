// Stand-in for the DI API business objects (SAPbobsCOM): documents, payments, journal entries, business partners,
// user-field metadata and the rest the add-on names. A plain host stand-in: each object holds the values the code
// sets; reading by key fills it from the company's tables where the object names one, and writing answers with the
// DI API's error code and description (the stand-in has no SAP Business One behind it).
using System;
using System.Collections.Generic;

namespace SAPbobsCOM
{
    internal static class BusinessObjectFactory
    {
        internal static object Create(Company company, BoObjectTypes tipo)
        {
            switch (tipo)
            {
                case BoObjectTypes.oUserFields: return new UserFieldsMD(company);
                case BoObjectTypes.oUserTables: return new UserTablesMD(company);
                case BoObjectTypes.oBusinessPartners: return new BusinessPartners(company);
                case BoObjectTypes.oItems: return new Items(company);
                case BoObjectTypes.oJournalEntries: return new JournalEntries(company);
                case BoObjectTypes.oJournalVouchers: return new JournalVouchers(company);
                case BoObjectTypes.oIncomingPayments:
                case BoObjectTypes.oVendorPayments:
                case BoObjectTypes.oPaymentsDrafts: return new Payments(company, tipo);
                case BoObjectTypes.oBankPages: return new BankPages(company);
                case BoObjectTypes.oAlternateCatNum: return new AlternateCatNum(company);
                case BoObjectTypes.oUserPermissionTree: return new UserPermissionTree(company);
                case BoObjectTypes.oUserQueries: return new UserQueries(company);
                case BoObjectTypes.oQueryCategories: return new QueryCategories(company);
                case BoObjectTypes.oFormattedSearches: return new FormattedSearches(company);
                case BoObjectTypes.oAttachments2: return new Attachments2(company);
                case BoObjectTypes.oCreditCards: return new CreditCards(company);
                case BoObjectTypes.oChartOfAccounts: return new ChartOfAccounts(company);
                case BoObjectTypes.oBillOfExchangeTransactions: return new BillOfExchangeTransaction(company);
                default: return new Documents(company, tipo);
            }
        }
    }

    /// <summary>Common behaviour of the stand-in's business objects.</summary>
    public abstract partial class BusinessObjectBase
    {
        protected readonly Company Company;
        protected BusinessObjectBase(Company company) { Company = company; UserFields = new UserFields(); }

        public UserFields UserFields { get; }

        protected int NotAvailable(string operacao) =>
            Company.SetError(-5002, $"{GetType().Name}.{operacao}: not available in the SAP Business One stand-in");

        public virtual int Add() => NotAvailable(nameof(Add));
        public virtual int Update() => NotAvailable(nameof(Update));
        public virtual int Remove() => NotAvailable(nameof(Remove));
        public virtual int Cancel() => NotAvailable(nameof(Cancel));
        public virtual int Close() => NotAvailable(nameof(Close));
        public virtual string GetAsXML() => "";
        public virtual void SaveXML(ref string fileName) { }
    }

    public partial class UserFields
    {
        public Fields Fields { get; } = new Fields();
    }
}
