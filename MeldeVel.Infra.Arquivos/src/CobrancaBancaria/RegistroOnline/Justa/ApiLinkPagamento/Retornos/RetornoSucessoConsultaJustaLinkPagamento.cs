/*
 * Maps the reply to a Justa payment link query: the link with its total, limits and status, and a
 * list of payments, each with its transactions and paying customer. Only totalValue and payedValue
 * are decimal; all other amounts, counts and dates stay strings, so callers parse them.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento.Retornos
{
    using System.Collections.Generic;

    public class RetornoSucessoConsultaJustaLinkPagamento
    {
        public string checkoutId { get; set; }
        public string expirationDate { get; set; }
        public decimal totalValue { get; set; }
        /// <summary>
        /// The status string can be compared against the constants in StatusLinkPagamento.
        /// </summary>
        public string status { get; set; }
        public string url { get; set; }
        public string maxInstallments { get; set; }
        public List<string> paymentOptions { get; set; }
        public string maxPayments { get; set; }
        public string currentPayments { get; set; }
        public List<PagamentoLinkJusta> payments { get; set; }
        public string order { get; set; }
    }

    public class PagamentoLinkJusta
    {
        public string id { get; set; }
        public decimal payedValue { get; set; }
        public string status { get; set; }
        public string completionDateTime { get; set; }
        public List<TransactionsLinkJusta> transactions { get; set; }
        public RetornoCustomerJustaLinkPagamento customer { get; set; }
    }

    public class TransactionsLinkJusta
    {
        public string id { get; set; }
        public string localCode { get; set; }
        public string status { get; set; }
        public string installments { get; set; }
        /// <summary>
        /// Unlike payedValue, a transaction value is kept as text.
        /// </summary>
        public string value { get; set; }
        public string dateTime { get; set; }
    }
}
