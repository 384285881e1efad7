/*
 * Movement-instruction codes held as two-character, zero-padded strings, from 00 for inclusion up
 * to 99 for removing a detail that was included earlier.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores

{
    public static class CodigoDeInstrucaoDeMovimentoSicredi
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
        /// <summary>
        /// Codes 17 and 19 change the value and the date of an existing entry;
        /// CodigoDeInstrucaoDeMovimentoTribancoMultiPag has neither.
        /// </summary>
        public const string AlteracaoDoValorDoTitulo = "17";
        public const string AlteracaoDaDataDoPagamento = "19";
        public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
