/*
 * Plain data classes that mirror a successful transaction response. The root
 * RetornoSucessoBradescoPagarMeApiV1 holds status, amounts, card, boleto and pix fields, almost
 * all as strings. It nests a customer with a list of documents, a billing entry with an address,
 * and a list of split rules. Property names are lowercase snake_case so they line up with the
 * response keys by name. Each class declares Object because 'object' is a C# keyword; that
 * property only receives an 'object' key if the deserializer matches names without regard to case.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1.Retornos
{
    /// <summary>
    /// One entry of split_rules: amount and percentage are kept as strings, and
    /// charge_processing_fee is the only non-string scalar in the class.
    /// </summary>
    public class RegraSplitBradescoPagarMeV1
    {
        public string Object { get; set; }
        public string id { get; set; }
        public string liable { get; set; }
        public string amount { get; set; }
        public string percentage { get; set; }
        public string recipient_id { get; set; }
        public string charge_remainder { get; set; }
        public bool charge_processing_fee { get; set; }
        public string block_id { get; set; }
        public string date_created { get; set; }
        public string date_updated { get; set; }
    }

    /// <summary>
    /// Billing entry of the root response, pairing a name with a nested address.
    /// </summary>
    public class LocalEntregaFaturaBradescoPagarMeV1
    {
        public string Object { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public EnderecoBradescoPagarMeV1 address { get; set; }
    }

    /// <summary>
    /// Every address part, including street_number and zipcode, is a string, so any leading zeros
    /// in the text are kept as they arrive.
    /// </summary>
    public class EnderecoBradescoPagarMeV1
    {
        public string Object { get; set; }
        public string street { get; set; }
        public string complementary { get; set; }
        public string street_number { get; set; }
        public string neighborhood { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
        public string country { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// One entry of the customer's documents list, holding a document type and its number.
    /// </summary>
    public class DocumentoBradescoPagarMeV1
    {
        public string Object { get; set; }
        public string id { get; set; }
        public string type { get; set; }
        public string number { get; set; }
    }

    /// <summary>
    /// The customer keeps document_number and document_type at top level and also a documents list;
    /// both born_at and birthday are plain strings with no date parsing.
    /// </summary>
    public class ClienteBradescoPagarMeV1
    {
        public string Object { get; set; }
        public string id { get; set; }
        public string external_id { get; set; }
        public string type { get; set; }
        public string country { get; set; }
        public string document_number { get; set; }
        public string document_type { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Typed as object, so whatever shape the phone data takes is held without a matching
        /// class.
        /// </summary>
        public object phone_numbers { get; set; }
        public string born_at { get; set; }
        public string birthday { get; set; }
        public string gender { get; set; }
        public string date_created { get; set; }
        public List<DocumentoBradescoPagarMeV1> documents { get; set; }
    }

    /// <summary>
    /// Root of the response: customer, billing and split_rules are typed, while shipping, items,
    /// metadata and antifraud_metadata stay object and card stays a string, so their inner fields
    /// are not mapped.
    /// </summary>
    public class RetornoSucessoBradescoPagarMeApiV1
    {
        public string Object { get; set; }
        public string status { get; set; }
        public string refuse_reason { get; set; }
        public string status_reason { get; set; }
        public string acquirer_response_code { get; set; }
        public string acquirer_name { get; set; }
        public string acquirer_id { get; set; }
        public string authorization_code { get; set; }
        public string soft_descriptor { get; set; }
        public string tid { get; set; }
        public string nsu { get; set; }
        public string date_created { get; set; }
        public string date_updated { get; set; }
        /// <summary>
        /// amount, authorized_amount, paid_amount, refunded_amount and cost are all strings, so
        /// comparing or summing them needs explicit parsing first.
        /// </summary>
        public string amount { get; set; }
        public string authorized_amount { get; set; }
        public string paid_amount { get; set; }
        public string refunded_amount { get; set; }
        public string installments { get; set; }
        public string id { get; set; }
        public string cost { get; set; }
        public string card_holder_name { get; set; }
        public string card_last_digits { get; set; }
        public string card_first_digits { get; set; }
        public string card_brand { get; set; }
        public string card_pin_mode { get; set; }
        public string card_magstripe_fallback { get; set; }
        public string cvm_pin { get; set; }
        public string postback_url { get; set; }
        public string payment_method { get; set; }
        public string capture_method { get; set; }
        public string antifraud_score { get; set; }
        /// <summary>
        /// Boleto, card and pix fields sit side by side on the root, and nothing in this class ties
        /// them to payment_method.
        /// </summary>
        public string boleto_url { get; set; }
        public string boleto_barcode { get; set; }
        public string boleto_expiration_date { get; set; }
        public string referer { get; set; }
        public string ip { get; set; }
        public string subscription_id { get; set; }
        public string phone { get; set; }
        public string address { get; set; }
        public ClienteBradescoPagarMeV1 customer { get; set; }
        public LocalEntregaFaturaBradescoPagarMeV1 billing { get; set; }
        public object shipping { get; set; }
        public object items { get; set; }
        public string card { get; set; }
        public List<RegraSplitBradescoPagarMeV1> split_rules { get; set; }
        public object metadata { get; set; }
        public object antifraud_metadata { get; set; }
        public string reference_key { get; set; }
        public string device { get; set; }
        public string local_transaction_id { get; set; }
        public string local_time { get; set; }
        public string fraud_covered { get; set; }
        public string fraud_reimbursed { get; set; }
        public string order_id { get; set; }
        public string risk_level { get; set; }
        public string receipt_url { get; set; }
        public string payment { get; set; }
        public string addition { get; set; }
        public string discount { get; set; }
        public string private_label { get; set; }
        /// <summary>
        /// Pix code and expiration date are strings like the boleto fields, so any date handling is
        /// left to the caller.
        /// </summary>
        public string pix_qr_code { get; set; }
        public string pix_expiration_date { get; set; }
    }
}
