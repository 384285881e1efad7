/*
 * Two-character instruction codes held as string constants, each a code value for a payment
 * record. Because they are strings, leading zeros are kept.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica
{
    public class CodigoDeInstrucaoDeMovimentoBankOfAmerica
    {
        /// <summary>
        /// Values such as "00" and "09" need their leading zero, which a numeric type would drop
        /// when written into a two-position field.
        /// </summary>
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
        public const string AlteracaoDoValorDoTitulo = "17";
        public const string AlteracaoDaDataDeVencimento = "19";
        public const string PagamentoDiretoAoFornecedor = "23";
        public const string ManutencaoEmCarteira = "25";
        public const string RetiradaDeCarteira = "27";
        public static string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
        public const string EstornoPorDevolucaoDaCamaraCentralizado = "33";
    }
}
