/*
 * Holds the two-character movement instruction codes as strings. They cover including a detail
 * record as released or blocked, switching a payment between those two states, and excluding a
 * record included earlier.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil
{
    public static class CodigoDeInstrucaoDeMovimentoBancoMercantil
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        // Alterações ...
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
        // Exlusões
        public static string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
