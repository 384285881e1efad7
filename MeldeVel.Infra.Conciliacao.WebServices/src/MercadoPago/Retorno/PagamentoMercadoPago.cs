using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago.Retorno
{
    /// <summary>
    /// A page of Mercado Pago's payments search (v1/payments/search). Property names match the
    /// JSON fields; amounts and dates are kept as the text the API sends.
    /// </summary>
    public class PagamentoMercadoPago
    {
        public List<Result> results { get; set; }

        public class Result
        {
            public string id { get; set; }
            public string status { get; set; }
            public string payment_type_id { get; set; }
            public string operation_type { get; set; }
            public string collector_id { get; set; }
            public string date_created { get; set; }
            public string date_approved { get; set; }
            public string installments { get; set; }
            public string transaction_amount { get; set; }
            public object accounts_info { get; set; }
            public TransactionDetails transaction_details { get; set; }
            public PaymentMethod payment_method { get; set; }
            public List<FeeDetail> fee_details { get; set; }
        }

        public class TransactionDetails
        {
            public string installment_amount { get; set; }
        }

        public class PaymentMethod
        {
            public string type { get; set; }
        }

        public class FeeDetail
        {
            public string amount { get; set; }
        }
    }

    /// <summary>The error body of the API: its causes, each with a code and a description.</summary>
    public class RetornoErroMercadoPago
    {
        public List<Cause> cause { get; set; }

        public class Cause
        {
            public string code { get; set; }
            public string description { get; set; }
        }
    }
}
