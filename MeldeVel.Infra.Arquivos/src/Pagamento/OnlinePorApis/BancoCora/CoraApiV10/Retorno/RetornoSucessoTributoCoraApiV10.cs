/*
 * Models the reply for a tax payment, with a decimal amount, service lines and payment terms. The
 * data property nests another instance of the same class, so the fields can sit at the top level
 * or one level down.
 */
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.SisPagV10.Retorno;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    public class RetornoSucessoTributoCoraApiV10
    {
        public string code { get; set; }
        public string id { get; set; }
        public string status { get; set; }
        public decimal amount { get; set; }
        public List<ServicoCoraApiV10> services { get; set; }
        public TermoDePagamentoSisPagCoraV10 payment_terms { get; set; }
        public DateTime created_at { get; set; }
        /// <summary>
        /// This is a DateTime here, unlike the string scheduled_at in the boleto reply.
        /// </summary>
        public DateTime scheduled_at { get; set; }
        public RetornoSucessoTributoCoraApiV10 data { get; set; }
    }
}
