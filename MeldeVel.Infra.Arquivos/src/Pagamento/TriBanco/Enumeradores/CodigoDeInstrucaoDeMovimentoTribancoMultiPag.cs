/*
 * Movement-instruction codes as two-digit strings. They have the same values as in
 * CodigoDeInstrucaoDeMovimentoSicredi, but this class lacks that class's 17 and 19.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores

{
    public static class CodigoDeInstrucaoDeMovimentoTribancoMultiPag
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
        public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
