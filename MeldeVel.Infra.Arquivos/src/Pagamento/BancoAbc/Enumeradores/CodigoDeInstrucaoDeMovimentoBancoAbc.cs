namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    /// <summary>
    /// Movement instruction codes as two-digit strings. The leading zeros are part of the field.
    /// </summary>
    public static class CodigoDeInstrucaoDeMovimentoBancoAbc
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
        /// Alteração do Pagamento de Liberado para Bloqueado
        /// </summary>
        public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";

        /// <summary>
        /// Alteração do Pagamento de Bloqueado para Liberado
        /// </summary>
        public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";

        /// <summary>
        /// Alteração do valor do titulo a pagar     
        /// </summary>
        public const string AlteracaoDoValorDoTitulo = "17";

        /// <summary>
        /// Alteração da data do pagamento
        /// </summary>
        public const string AlteracaoDaDataDoPagamento = "19";

        /// <summary>
        /// Exclusão de Registro Detalhe INCLUÍDO ANTERIORMENTE
        /// </summary>
        public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
