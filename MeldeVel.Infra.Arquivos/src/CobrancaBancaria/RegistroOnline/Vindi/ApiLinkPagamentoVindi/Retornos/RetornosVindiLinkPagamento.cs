using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi.ApiLinkPagamentoVindi.Retornos
{
    /// <summary>
    /// A bill as the API answers it: its id, payment link, status, amount and instalments, the
    /// card used and its charges (the first one's last transaction holds the amount charged).
    /// </summary>
    public class RetornoSucessoVindiLinkPagamento
    {
        public BillVindiLinkPagamento bill { get; set; }
    }

    public class BillVindiLinkPagamento
    {
        public string id { get; set; }
        public string url { get; set; }
        public string status { get; set; }
        public decimal amount { get; set; }
        public int installments { get; set; }
        public List<ChargeVindiLinkPagamento> charges { get; set; } = new List<ChargeVindiLinkPagamento>();
        public PaymentProfileVindiLinkPagamento payment_profile { get; set; }
    }

    public class ChargeVindiLinkPagamento
    {
        public string paid_at { get; set; }
        public TransactionVindiLinkPagamento last_transaction { get; set; }
    }

    public class TransactionVindiLinkPagamento
    {
        public decimal amount { get; set; }
        public string gateway_authorization { get; set; }
        public GatewayResponseFieldsVindiLinkPagamento gateway_response_fields { get; set; }
    }

    public class GatewayResponseFieldsVindiLinkPagamento
    {
        public string transaction_id { get; set; }
    }

    public class PaymentProfileVindiLinkPagamento
    {
        public string card_expiration { get; set; }
        public string card_number_last_four { get; set; }
    }

    /// <summary>
    /// Answer to a customer enrolment: the customer's id at Vindi.
    /// </summary>
    public class RetornoSucessoCredenciarVindi
    {
        public CustomerVindiLinkPagamento customer { get; set; }
    }

    public class CustomerVindiLinkPagamento
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Error answer: a list of id/parameter/message entries. It starts with one empty entry, which
    /// the callers fill with the HTTP status when the answer has no body.
    /// </summary>
    public class RetornoErroVindiLinkPagamento
    {
        public List<ErroVindiLinkPagamento> errors { get; set; } = new List<ErroVindiLinkPagamento> { new ErroVindiLinkPagamento() };
    }

    public class ErroVindiLinkPagamento
    {
        public string id { get; set; }
        public string parameter { get; set; }
        public string message { get; set; }
    }
}
