namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Enumeradores
{
    /// <summary>
    /// Two-digit movement instruction codes. The leading zero is significant.
    /// </summary>
    public static class CodigoDeInstrucaoDeMovimentoVotorantim
    {
        /// <summary>
        /// Inclusão de Registro Detalhe Liberado
        /// </summary>
        public const string InclusaoDeRegistroDetalheLiberado = "00";

        /// <summary>
        /// Inclusão de Registro Detalhe Bloqueado
        /// </summary>
        public const string InclusaoDeRegistroDetalheBloqueado = "09";

        /// <summary>
        /// Alteração do Pagamento de Bloqueado para Liberado
        /// </summary>
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";

        /// <summary>
        /// Alteração do Pagamento de Liberado para Bloqueado
        /// </summary>
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";

        /// <summary>
        /// Exclusão de Registro Detalhe INCLUÍDO ANTERIORMENTE
        /// </summary>
        public const string ExclusaoDeRegistroIncluidoAnteriormente = "99";
    }
}
