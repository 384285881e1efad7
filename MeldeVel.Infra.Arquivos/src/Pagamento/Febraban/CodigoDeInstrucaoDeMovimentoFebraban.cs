/*
 * Two-character movement instruction codes: inclusion as released or blocked, switching between
 * blocked and released, and deletion of a detail included earlier.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    public static class CodigoDeInstrucaoDeMovimentoFebraban
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";

        public const string InclusaoDeRegistroDetalheBloqueado = "09";

        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";

        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";

        public static string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
