/*
 * Models the reply for a transfer: status, the destination account as a RecebedorCoraApiV10, a
 * decimal amount, and a description and category. Its content, totalItems and hasMore let the same
 * class act as a page of transfers.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    public class RetornoSucessoTransferenciaCoraApiV10
    {
        public string id { get; set; }
        public string status { get; set; }
        public DateTime created_at { get; set; }
        public RecebedorCoraApiV10 destination { get; set; }
        public decimal amount { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public DateTime scheduled { get; set; }
        /// <summary>
        /// These paging names are camelCase, unlike total_items and has_more in the boleto reply.
        /// </summary>
        public int totalItems { get; set; }
        public bool hasMore { get; set; }
        public List<RetornoSucessoTransferenciaCoraApiV10> content { get; set; }
        public string JsonRetornoApi { get; set; }
    }
}
