/*
 * Holds the CNAB240 instruction codes for a payment movement as two-digit strings, one named field
 * per action: including a detail as released or blocked, switching between released and blocked,
 * changing value or date, direct payment, keeping or withdrawing from portfolio, reversal, payer
 * claim and exclusion.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.CNAB240
{
    /// <summary>
    /// Códigos de instrução para o movimento
    /// </summary>
    public static class CodigoDeInstrucaoParaMovimento
    {
        public static string InclusaoDeRegistroDetalheLiberado = "00";

        public static string InclusaoDeRegistroDetalheBloqueado = "09";

        public static string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";

        public static string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";

        public static string AlteracaoDoValorDoTitulo = "17";

        public static string AlteracaoDaDataDePagamento = "19";

        public static string PagamentoDiretoAoFornecedorBaixar = "23";

        public static string ManutencaoEmCarteiraNaoPagar = "25";

        public static string RetiradaDeCarteiraNaoPagar = "27";

        public static string EstornoPorDevolucaoDaCamaraCentralizadora = "33";

        public static string AlegacaoDoPagador = "40";

        public static string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
