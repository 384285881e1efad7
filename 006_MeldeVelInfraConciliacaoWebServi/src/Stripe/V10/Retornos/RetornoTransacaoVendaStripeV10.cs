using System.Collections.Generic;


namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos
{
    /// <summary>
    /// An invoices list page. Only data is read when mapping.
    /// </summary>
    public class RetornoTransacaoVendaStripeV10
    {
        public string @string { get; set; }
        /// <summary>
        /// Each invoice's lines are read from lines.data, which holds the same DataVenda shape.
        /// </summary>
        public List<DataVenda> data { get; set; }
        public bool has_more { get; set; }
        public string url { get; set; }
    }

    public class AutomaticTax
    {
        public bool enabled { get; set; }
        public string status { get; set; }
    }
    

    public class CustomerAddress
    {
        public string city { get; set; }
        public string country { get; set; }
        public string line1 { get; set; }
        public string line2 { get; set; }
        public string postal_code { get; set; }
        public string state { get; set; }
    }
}
