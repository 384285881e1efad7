/*
 * Shapes filled by the RestSharp JSON deserializer from the schedulings response; property names
 * keep the API's snake_case so fields bind by name. The reader uses the pagination and data rows,
 * and within each row its ids, timestamp, amounts, split and status.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay.V30.Retornos
{
    using System.Collections.Generic;

    public class RetornoOpcaoYapayV30
    {
        public decimal sum_price_original { get; set; }

        public decimal sum_price_seller { get; set; }

        public decimal sum_tax { get; set; }

        public decimal sum_price_payment { get; set; }

        public Columns columns { get; set; }
    }

    public class RetornoPaginaYapayV30
    {
        public int current_page { get; set; }

        public int per_page { get; set; }

        public int page_amount { get; set; }

        public int count { get; set; }
    }

    public class RetornoStatusYapayV30
    {
        public string resource { get; set; }

        public string name { get; set; }

        public int id { get; set; }
    }

    /// <summary>
    /// One scheduled or settled receivable; its transaction_id links it to the sale with the same
    /// id.
    /// </summary>
    public class TransacaoRecebido
    {
        public string resource { get; set; }

        public int id { get; set; }

        public string transaction_id { get; set; }

        public string order_number { get; set; }

        /// <summary>
        /// Timestamp that the reader turns into a UTC DateTime with
        /// ConverteMileSegundosUtcZonaParaData.
        /// </summary>
        public long date { get; set; }

        public decimal amount { get; set; }

        public decimal compromissed { get; set; }

        public bool blocked { get; set; }

        public TypeEntry type_entry { get; set; }

        public decimal integral_amount { get; set; }

        /// <summary>
        /// current is the installment number; total becomes the installment count on settlement
        /// records.
        /// </summary>
        public Split split { get; set; }

        /// <summary>
        /// status.id is cast to StatusParcelaYapayEnum to choose between payment and advance.
        /// </summary>
        public RetornoStatusYapayV30 status { get; set; }
    }

    public class RetornoTransacaoRecebidoYapayV30
    {
        public string resource { get; set; }

        /// <summary>
        /// per_page goes into the generated file name when the sales response has no rows.
        /// </summary>
        public RetornoPaginaYapayV30 pagination { get; set; }

        public List<TransacaoRecebido> data { get; set; }

        public RetornoOpcaoYapayV30 options { get; set; }
    }

    public class Split
    {
        public int current { get; set; }

        public int total { get; set; }
    }

    public class TypeEntry
    {
        public int id { get; set; }

        public string name { get; set; }
    }
}
