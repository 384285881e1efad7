/*
 * Models the reply for a boleto payment: id, status, amount, creditor, services, the slip details
 * in BankSlip, and payment terms from the SisPagV10 types. The same class also models a page of
 * results through content, total_items and has_more. So an instance is either a single boleto, or
 * a wrapper whose content holds more instances of the class. JsonRetornoApi is a plain string kept
 * beside the reply fields.
 */
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.SisPagV10.Retorno;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    public class RetornoSucessoBoletoCoraApiV10
    {
        public string id { get; set; }
        public string code { get; set; }
        public string idempotency_id { get; set; }
        public string status { get; set; }
        /// <summary>
        /// The amount is an int here, while the transfer and tax replies use decimal, so this one
        /// cannot hold a fractional value.
        /// </summary>
        public int amount { get; set; }
        public Creditor creditor { get; set; }
        public List<ServicoCoraApiV10> services { get; set; }
        public BankSlip bank_slip { get; set; }
        public TermoDePagamentoSisPagCoraV10 payment_terms { get; set; }
        public DateTime created_at { get; set; }
        public string created_by { get; set; }
        /// <summary>
        /// This is a string, not a DateTime like created_at, so it is kept as text without any date
        /// parsing.
        /// </summary>
        public string scheduled_at { get; set; }
        public List<RetornoSucessoBoletoCoraApiV10> content { get; set; }
        public int total_items { get; set; }
        public bool has_more { get; set; }
        public string JsonRetornoApi { get; set; }
    }
    /// <summary>
    /// The fine, interest and discount amounts and percentages are all ints, so none of them can
    /// hold a fraction.
    /// </summary>
    public class BankSlip
    {
        public string barcode { get; set; }
        public string digitable { get; set; }
        public bool registered { get; set; }
        /// <summary>
        /// Both url and tax_type are typed object, so they accept a value of any shape.
        /// </summary>
        public object url { get; set; }
        public int fine { get; set; }
        public int interest { get; set; }
        public int interest_monthly_percent { get; set; }
        public int fine_percent { get; set; }
        public int fine_value { get; set; }
        public int discount_percent { get; set; }
        public int discount_value { get; set; }
        public string bill_type { get; set; }
        public Object tax_type { get; set; }
    }
    public class Creditor
    {
        public string name { get; set; }
        public string document { get; set; }
        public string type { get; set; }
    }
}
