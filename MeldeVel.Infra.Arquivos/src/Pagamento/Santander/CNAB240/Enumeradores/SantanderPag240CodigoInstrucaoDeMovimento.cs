namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Enumeradores
{
    /// <summary>
    /// Codes are two-character strings so they go into the file as written, keeping leading zeros
    /// such as "00" and "09".
    /// </summary>
    public static class SantanderPag240CodigoInstrucaoDeMovimento
    {
        /// <summary>
        /// Inclusão Registro Detalhe é liberado
        /// </summary>
        public const string INCLUSÃO_DE_REGISTRO_DETALHE_LIBERADO = "00";

        /// <summary>
        /// Inclusão Registro Detalhe é bloqueado
        /// </summary>
        public const string INCLUSAO_REGISTRO_DETALHE_BLOQUEADO = "09";

        /// <summary>
        /// Alteração Pagamento de liberado para bloqueado
        /// </summary>
        public const string ALTERAÇÃO_PAGAMENTO_LIBERADO_PARA_BLOQUEADO = "10";

        /// <summary>
        /// Alteração Pagamento de bloqueado para liberado
        /// </summary>
        public const string ALTERACAO_PAGAMENTO_BLOQUEADO_LIBERADO = "11";

        /// <summary>
        /// Utilizado pelo cliente para enviar a confirmação que está autorizando o pagamento.
        /// </summary>
        public const string AUTORIZAÇÃO_DO_PAGAMENTO = "14";

        /// <summary>
        /// Estorno de DOC para pagamentos realizados por meio do Canal de Arquivos,
        /// enviados no dia útil anterior, que tenham sido devolvidos pela Câmara Centralizadora de Compensação da  COMPE.
        /// </summary>
        public const string ESTORNO_POR_DEVOLUÇÃO_CÂMARA_CENTRALIZADORA = "33";

        /// <summary>
        /// Exclusão de Registro Detalhe Incluído Anteriormente
        /// </summary>
        public const string EXCLUSAO_REGISTRO_DETALHE = "99";
    }
}
