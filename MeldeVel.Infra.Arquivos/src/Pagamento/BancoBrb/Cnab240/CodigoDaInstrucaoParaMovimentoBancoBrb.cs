namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    /// <summary>
    /// Only include and delete codes exist for this bank.
    /// </summary>
    public static class CodigoDaInstrucaoParaMovimentoBancoBrb
    {
        /// <summary>
        /// 00 - INCLUSÃO DE REGISTRO DETALHE LIBERADO
        /// </summary>
        public const string INCLUSAO_DE_REGISTRO_DETALHE_LIBERADO = "00";

        /// <summary>
        /// 09 - INCLUSÃO DE REGISTRO DETALHE BLOQUEADO
        /// </summary>
        public const string INCLUSAO_REGISTRO_DETALHE_BLOQUEADO = "09";

        /// <summary>
        /// 99 - EXCLUSÃO DO PAGAMENTO ANTERIORMENTE
        /// </summary>
        public const string EXCLUSAO_REGISTRO_DETALHE_INCLUIDO_ANTERIORMENTE = "99";
    }
}
