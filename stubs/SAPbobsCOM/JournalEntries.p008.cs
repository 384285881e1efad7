// Stand-in for SAP Business One's DI API (SAPbobsCOM), part 008's additions: the current line of a
// journal entry and the current invoice line of a payment, with the cost-center codes the add-on
// copies onto them. Plain host stand-in: they hold the values set.
namespace SAPbobsCOM
{
    public partial class JournalEntries
    {
        public JournalEntries_Lines Lines { get; } = new JournalEntries_Lines();
    }

    public partial class JournalEntries_Lines
    {
        public string CostingCode { get; set; }
        public string CostingCode2 { get; set; }
        public string CostingCode3 { get; set; }
        public string CostingCode4 { get; set; }
        public string CostingCode5 { get; set; }
    }

    public partial class Payments
    {
        public Payments_Invoices Invoices { get; } = new Payments_Invoices();
    }

    public partial class Payments_Invoices
    {
        public string DistributionRule { get; set; }
        public string DistributionRule2 { get; set; }
        public string DistributionRule3 { get; set; }
        public string DistributionRule4 { get; set; }
        public string DistributionRule5 { get; set; }
    }
}
