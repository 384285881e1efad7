/*
 * Holds the transfers list response, with property names matching the JSON keys so RestSharp can
 * fill them. ObtemTransacoesDeTransferencia reads only id, amount, created, destination and
 * source_type from each DataTransferencia; reversal data and the other fields are carried but not
 * used to build transactions.
 */
using System.Collections.Generic;


namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos
{
    public class RetornoTransacaoTransferenciaStripeV10
    {
        public string @object { get; set; }
        public List<DataTransferencia> data { get; set; }
        public bool has_more { get; set; }
        public string url { get; set; }
    }

    public class DataTransferencia
    {        
        public string id { get; set; }
        public string @object { get; set; }
        /// <summary>
        /// Smallest currency unit; sale and net value both become amount / 100.
        /// </summary>
        public int amount { get; set; }
        public int amount_reversed { get; set; }
        public string balance_transaction { get; set; }
        public long created { get; set; }
        public string currency { get; set; }
        public object description { get; set; }
        public string destination { get; set; }
        public string destination_payment { get; set; }
        public bool livemode { get; set; }
        public string metadata { get; set; }
        public Reversals reversals { get; set; }
        public bool reversed { get; set; }
        public string source_transaction { get; set; }
        public string source_type { get; set; }
        public string transfer_group { get; set; } 
    }

    public class Reversals
    {
        public string @object { get; set; }
        /// <summary>
        /// Typed as object, so reversal entries are kept without a fixed shape.
        /// </summary>
        public List<object> data { get; set; }
        public bool has_more { get; set; }
        public int total_count { get; set; }
        public string url { get; set; }
    }
}
