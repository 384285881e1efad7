/*
 * Declares classes that mirror the Yapay V3.0 transaction listing. RetornoTransacaoVendaYapayV30
 * wraps one page, holding pagination, options and a list of TransacaoVendas. Each TransacaoVendas
 * nests payment, customer, seller, products and shipping objects. Lowercase snake_case property
 * names match the JSON keys so name-based deserialization binds them directly.
 * RetornoTransacaoYapayV30 groups a sales page with a list of received installments and a
 * settlement result.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay.V30.Retornos
{
    public class Address
    {
        public string resource { get; set; }
        /// <summary>
        /// Numeric id as long, while TransacaoVendas.id is a string, so the two cannot be compared
        /// without conversion.
        /// </summary>
        public long id { get; set; }
        public bool active { get; set; }
        public bool primary { get; set; }
        public string postal_code { get; set; }
        public string street { get; set; }
        public string complement { get; set; }
        public string number { get; set; }
        public string neighborhood { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string type { get; set; }
    }

    public class Columns
    {

        /// <summary>
        /// Every column is a string, so the values stay as text and are not parsed into numbers
        /// here.
        /// </summary>
        public string buyer_seller { get; set; }
        public string tracking { get; set; }
        public string payment_method { get; set; }
        public string tax { get; set; }
        public string price_seller { get; set; }
        public string price_payment { get; set; }
    }

    public class Customer
    {
        public string resource { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Typed object, so whatever JSON value arrives is kept without conversion and readers must
        /// check its runtime type before use.
        /// </summary>
        public object business_name { get; set; }
        public string email { get; set; }
        public string cpf { get; set; }
        public object cnpj { get; set; }
    }

    public class TransacaoVendas
    {

        public string resource { get; set; }
        public string id { get; set; }
        public string order_number { get; set; }
        /// <summary>
        /// Monetary amounts use decimal, avoiding binary rounding when they are summed or compared.
        /// </summary>
        public decimal original_price { get; set; }
        public decimal tax { get; set; }
        public decimal seller_price { get; set; }
        public decimal payment_price { get; set; }
        public decimal discount_price { get; set; }
        public decimal additional_price { get; set; }
        public string sub_store { get; set; }
        /// <summary>
        /// Kept as raw long numbers; nothing in these classes converts them to dates.
        /// </summary>
        public long created { get; set; }
        public long updated { get; set; }
        /// <summary>
        /// Nullable, so an absent or null value binds as null rather than failing to convert to
        /// long.
        /// </summary>
        public long? remaining_time_to_open_dispute { get; set; }
        public bool waiting_charge_payment { get; set; }
        public bool toggle_baas_3_active { get; set; }
        public RetornoStatusYapayV30 status { get; set; }
        public long status_changed_at { get; set; }
        public string url_notification { get; set; }
        public string transaction_token { get; set; }
        public string contestation_id { get; set; }
        public string canceled_by { get; set; }
        public bool fraud_confirmated { get; set; }
        public bool allow_cancellation { get; set; }
        public bool allow_notification { get; set; }
        public bool allow_trace_creation { get; set; }
        public Payment payment { get; set; }
        public Customer customer { get; set; }
        public Seller seller { get; set; }
        public List<TransactionProduct> transaction_products { get; set; }
        public Shipping shipping { get; set; }
        /// <summary>
        /// Named in PascalCase unlike its siblings, so it does not follow the snake_case key
        /// pattern of the other properties.
        /// </summary>
        public List<RetornoTransacaoRecebidoYapayV30> Parcelas { get; set; }
    }

    public class Payment
    {
        public string resource { get; set; }
        public string tid { get; set; }
        public string brand_tid { get; set; }
        public string payment_method_id { get; set; }
        public string payment_method_name { get; set; }
        /// <summary>
        /// Integer installment count, while the matching installment records are held in
        /// TransacaoVendas.Parcelas.
        /// </summary>
        public int installments { get; set; }
    }

    public class RetornoTransacaoVendaYapayV30
    {
        public string resource { get; set; }
        public RetornoPaginaYapayV30 pagination { get; set; }
        public List<TransacaoVendas> data { get; set; }
        public RetornoOpcaoYapayV30 options { get; set; }
    }

    public class Seller
    {
        public string resource { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string cpf { get; set; }
        public string cnpj { get; set; }
    }

    public class Shipping
    {
        public string resource { get; set; }
        public decimal shipping_price { get; set; }
        /// <summary>
        /// These shipping fields are typed object and may hold any JSON value, including null.
        /// </summary>
        public object shipping_type { get; set; }
        public object tracking_code { get; set; }
        public object tracking_url { get; set; }
        public object posted_date { get; set; }
        public object estimated_date { get; set; }
        public Address address { get; set; }
    }

    public class TransactionProduct
    {
        public string resource { get; set; }
        public object code { get; set; }
        public string description { get; set; }
        public object extra { get; set; }
        public decimal unit_price { get; set; }
        /// <summary>
        /// Quantity is a string while unit_price is decimal, so a line total needs the quantity
        /// parsed first.
        /// </summary>
        public string quantity { get; set; }
        public object sku_code { get; set; }
        public object img_url { get; set; }
    }

    public class RetornoTransacaoYapayV30
    {
        public RetornoTransacaoVendaYapayV30 RetornoTransacaoVenda { get; set; }
        /// <summary>
        /// Holds TransacaoRecebido items, a different type from the
        /// RetornoTransacaoRecebidoYapayV30 items in TransacaoVendas.Parcelas.
        /// </summary>
        public List<TransacaoRecebido> TranscoesParcelasVenda { get; set; }
        public RetornoTransacaoRecebidoYapayV30 RetornoLiquidacao { get; set; }
    }
}
