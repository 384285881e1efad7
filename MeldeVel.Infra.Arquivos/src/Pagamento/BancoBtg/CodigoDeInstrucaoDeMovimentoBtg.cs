/*
 * Holds two-digit movement instruction codes as strings: two for including a detail as released or
 * blocked, two for switching an existing payment between those states, and one for excluding a
 * detail.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg
{
    public static class CodigoDeInstrucaoDeMovimentoBtg
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        
        public const string InclusaoDeRegistroDetalheBloqueado = "09";

        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";

        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";

        public static string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
