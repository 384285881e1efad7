/*
 * Holds the payouts list response that ObterPagamentoRequisicaoApi deserializes, with property
 * names matching the JSON keys. ObtemTransacoesDePagamento reads id, amount, created, destination,
 * source_type and status from each DataPagamento; the other fields are carried but not read there.
 */
using System.Collections.Generic;


namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos
{
    public class RetornoTransacaoPagamentoStripeV10
    {
        public string @object { get; set; }
        public List<DataPagamento> data { get; set; }
        public bool has_more { get; set; }
        public string url { get; set; }
    }

    public class DataPagamento
    {        
        public string id { get; set; }
        public string @object { get; set; }
        /// <summary>
        /// Smallest currency unit as an int; divided by 100 when the transaction is built.
        /// </summary>
        public int amount { get; set; }
        public int arrival_date { get; set; }
        public bool automatic { get; set; }
        public string balance_transaction { get; set; }
        /// <summary>
        /// Unix seconds; multiplied by 1000 before conversion to a date.
        /// </summary>
        public long created { get; set; }
        public string currency { get; set; }
        public string description { get; set; }
        public string destination { get; set; }
        public object failure_balance_transaction { get; set; }
        public object failure_code { get; set; }
        public object failure_message { get; set; }
        public bool livemode { get; set; }
        public string metadata { get; set; }
        public string method { get; set; }
        public object original_payout { get; set; }
        public string reconciliation_status { get; set; }
        public object reversed_by { get; set; }
        public string source_type { get; set; }
        public object statement_descriptor { get; set; }
        /// <summary>
        /// Decides the operation type: paid, in_transit, canceled and failed are mapped, and any
        /// other value counts as payment.
        /// </summary>
        public string status { get; set; }
        public string type { get; set; }        
    }
}
