namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores
{
    /// <summary>
    /// Two-digit instruction codes compared as text.
    /// </summary>
    public static class CodigoDaInstrucaoParaMovimentoBancoDoBrasil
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
        /// 10 - ALTERAÇÃO DE PAGAMENTO LIBERADO PARA BLOQUEADO
        /// </summary>
        public const string ALTERACAO_PAGAMENTO_LIBERADO_PARA_BLOQUEADO = "10";

        /// <summary>
        /// 11 - ALTERAÇÃO DE PAGAMENTO BLOQUEADO PARA LIBERADO
        /// </summary>
        public const string ALTERACAO_PAGAMENTO_BLOQUEADO_PARA_LIBERADO = "11";

        /// <summary>
        /// 14 - AUTORIZAÇÃO DO PAGAMENTO
        /// </summary>
        public const string AUTORIZACAO_DO_PAGAMENTO = "14";

        /// <summary>
        /// 17 - ALTERAÇÃO DO VALOR DO TÍTULO
        /// </summary>
        public const string ALTERACAO_VALOR_TITULO = "17";

        /// <summary>
        /// 19 - ALTERAÇÃO DA DATA DE PAGAMENTO
        /// </summary>
        public const string ALTERACAO_DATA_DE_PAGAMENTO = "19";

        /// <summary>
        /// 23 - PAGAMENTO DIRETO AO FORNECEDOR
        /// </summary>
        public const string PAGAMENTO_DIRETO_AO_FORNECEDOR = "23";

        /// <summary>
        /// 25 - MANUTENÇÃO EM CARTEIRA
        /// </summary>
        public const string MANUTENCAO_EM_CARTEIRA = "25";

        /// <summary>
        /// 27 - RETIRADA DE CARTEIRA
        /// </summary>
        public const string RETIRADA_DE_CARTEIRA = "27";

        /// <summary>
        /// 33 - ESTORNO POR DEVOLUÇÃO DA CÂMARA CENTRALIZADORA
        /// </summary>
        public const string ESTORNO_POR_DEVOLUCAO_CAMARA_CENTRALIZADORA = "33";

        /// <summary>
        /// 40 - ALEGAÇÃO DO SACADO
        /// </summary>
        public const string ALEGACAO_DO_SACADO = "40";

        /// <summary>
        /// 99 - EXCLUSÃO DO PAGAMENTO ANTERIORMENTE
        /// </summary>
        public const string EXCLUSAO_REGISTRO_DETALHE_INCLUIDO_ANTERIORMENTE = "99";
    }
}
