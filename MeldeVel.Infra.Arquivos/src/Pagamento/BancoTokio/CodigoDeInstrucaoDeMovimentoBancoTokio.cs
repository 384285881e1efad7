namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio
{
    /// <summary>
    /// Only include, change value, change date and delete are available for this bank.
    /// </summary>
    public static class CodigoDeInstrucaoDeMovimentoBancoTokio
    {
        /// <summary>
        /// Inclusão de Registro Detalhe Liberado
        /// </summary>
        public const string InclusaoDeRegistroDetalheLiberado = "00";

        /// <summary>
        /// Alteração do valor do titulo a pagar
        /// </summary>
        public const string AlteracaoDoValorDoPagamento = "17";

        /// <summary>
        /// Alteração da data do pagamento
        /// </summary>
        public const string AlteracaoDaDataDePagamento = "19";

        /// <summary>
        /// Exclusão de Registro Detalhe INCLUÍDO ANTERIORMENTE
        /// </summary>
        public const string ExclusaoDeRegistroIncluidoAnteriormente = "99";
    }
}
