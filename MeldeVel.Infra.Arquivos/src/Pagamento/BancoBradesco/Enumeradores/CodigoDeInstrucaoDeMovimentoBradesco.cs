namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    /// <summary>
    /// The same action uses different codes here than in other banks. For example, liberado to
    /// bloqueado is "25" here and "10" elsewhere.
    /// </summary>
    public static class CodigoDeInstrucaoDeMovimentoBradesco
    {
        /// <summary>
        /// Alteração do Pagamento de Liberado para Bloqueado
        /// </summary>
        public const string ALTERAÇÃO_PAGAMENTO_LIBERADO_PARA_BLOQUEADO = "25";

        /// <summary>
        /// Alteração do Pagamento de Bloqueado para Liberado
        /// </summary>
        public const string ALTERACAO_PAGAMENTO_BLOQUEADO_LIBERADO = "50";

        /// <summary>
        /// Autorização do Pagamento - (Incluído a partir da versão 22)
        /// </summary>
        public const string AUTORIZAÇÃO_DO_PAGAMENTO = "00";

        /// <summary>
        /// Exclusão de Registro Detalhe INCLUÍDO ANTERIORMENTE
        /// </summary>
        public const string EXCLUSAO_REGISTRO_DETALHE_INCLUIDO_ANTERIORMENTE = "99";
    }
}
