// Stand-in for the DI API business objects (SAPbobsCOM), the members the add-on calls; see BusinessObjects.cs.
using System;
using System.Collections.Generic;

namespace SAPbobsCOM
{
    public partial class UserFieldsMD : BusinessObjectBase
    {
        public UserFieldsMD(Company company) : base(company) { }
    }

    public partial class UserTablesMD : BusinessObjectBase
    {
        public UserTablesMD(Company company) : base(company) { }
    }

    public partial class BusinessPartners : BusinessObjectBase
    {
        public BusinessPartners(Company company) : base(company) { }
    }

    public partial class Items : BusinessObjectBase
    {
        public Items(Company company) : base(company) { }
    }

    public partial class JournalEntries : BusinessObjectBase
    {
        public JournalEntries(Company company) : base(company) { }
    }

    public partial class JournalVouchers : BusinessObjectBase
    {
        public JournalVouchers(Company company) : base(company) { }
    }

    public partial class BankPages : BusinessObjectBase
    {
        public BankPages(Company company) : base(company) { }
    }

    public partial class AlternateCatNum : BusinessObjectBase
    {
        public AlternateCatNum(Company company) : base(company) { }
    }

    public partial class UserPermissionTree : BusinessObjectBase
    {
        public UserPermissionTree(Company company) : base(company) { }
    }

    public partial class UserQueries : BusinessObjectBase
    {
        public UserQueries(Company company) : base(company) { }
    }

    public partial class QueryCategories : BusinessObjectBase
    {
        public QueryCategories(Company company) : base(company) { }
    }

    public partial class FormattedSearches : BusinessObjectBase
    {
        public FormattedSearches(Company company) : base(company) { }
    }

    public partial class Attachments2 : BusinessObjectBase
    {
        public Attachments2(Company company) : base(company) { }
    }

    public partial class CreditCards : BusinessObjectBase
    {
        public CreditCards(Company company) : base(company) { }
    }

    public partial class ChartOfAccounts : BusinessObjectBase
    {
        public ChartOfAccounts(Company company) : base(company) { }
    }

    public partial class BillOfExchangeTransaction : BusinessObjectBase
    {
        public BillOfExchangeTransaction(Company company) : base(company) { }
    }

    public partial class Documents : BusinessObjectBase, IDocuments
    {
        public Documents(Company company, BoObjectTypes tipo) : base(company) { DocObjectCode = tipo; }
        public BoObjectTypes DocObjectCode { get; set; }
    }

    public partial interface IDocuments { }

    public partial class Payments : BusinessObjectBase
    {
        public Payments(Company company, BoObjectTypes tipo) : base(company) { }
    }

    public partial class DepositsService
    {
        readonly Company _company;
        public DepositsService(Company company) { _company = company; }
    }

}
