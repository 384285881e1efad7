/*
 * Holds the invoices list response that ObterVendasRequisicaoApi deserializes. The same DataVenda
 * class describes both an invoice and each entry of its lines list, so an invoice nests its own
 * lines as DataVenda objects. Amounts are strings that the conversion parses to decimal before
 * dividing by 100.
 */
using System.Collections.Generic;


namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos
{
    public class RetornoTransacaoVendaStripeV10
    {
        public string @string { get; set; }
        public List<DataVenda> data { get; set; }
        public bool has_more { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// An invoice of the invoices list, or one of its lines (lines.data). Amounts are in the
    /// currency's smallest unit; times are Unix seconds.
    /// </summary>
    public class DataVenda
    {
        public string id { get; set; }
        public string @object { get; set; }
        /// <summary>
        /// On a line, an empty value makes the parcel number "1".
        /// </summary>
        public string number { get; set; }
        public string customer { get; set; }
        public CustomerAddress customer_address { get; set; }
        public AutomaticTax automatic_tax { get; set; }
        public string status { get; set; }
        public long created { get; set; }
        public long due_date { get; set; }
        /// <summary>
        /// Parsed with To&lt;decimal&gt; and divided by 100 to give ValorVenda.
        /// </summary>
        public string total { get; set; }
        public string total_excluding_tax { get; set; }
        public string amount_excluding_tax { get; set; }
        /// <summary>
        /// May be null or empty, in which case the tax counts as zero.
        /// </summary>
        public string tax { get; set; }
        public string default_payment_method { get; set; }
        /// <summary>
        /// More than one entry makes ObterTipoDeOperacaoVenda treat the invoice as installments,
        /// and each entry becomes one parcel.
        /// </summary>
        public LinhasDaVenda lines { get; set; }
    }

    /// <summary>The invoice's lines list.</summary>
    public class LinhasDaVenda
    {
        public List<DataVenda> data { get; set; }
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
