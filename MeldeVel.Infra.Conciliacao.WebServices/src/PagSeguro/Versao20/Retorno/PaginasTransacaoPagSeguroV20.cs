/*
 * Paging data of a movimentos response; only totalPages is read, from the first page, to bound the
 * page loop.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20.Retorno
{
    [DelimitedRecord(",")]
    public class PaginasTransacaoPagSeguroV20
    {
        public string elements { get; set; }
        public string totalPages { get; set; }
        public string page { get; set; }
        public string totalElements { get; set; }
    }
}
