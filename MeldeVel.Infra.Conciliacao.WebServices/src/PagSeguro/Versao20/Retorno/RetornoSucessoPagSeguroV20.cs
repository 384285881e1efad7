/*
 * Body of one successful movimentos page: its movement rows in detalhes and its paging data in
 * pagination.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20.Retorno
{
    public class RetornoSucessoPagSeguroV20
    {
        public List<DetalhesTransacaoPagSeguroV20> detalhes { get; set; }
        public PaginasTransacaoPagSeguroV20 pagination { get; set; }
    }
}
