namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    /// <summary>
    /// Tipo de Classificação de Serviços.
    /// </summary>
    public class TipoClassificacaoServicoBancoSafra
    {
        /// <summary>
        /// 0 (Zero) = Cobrança. Classificar pelo CEP.
        /// </summary>
        public const int CobranClassificarPeloCep = 0;

        /// <summary>
        /// 3 (Três) = Cobrança com Correspondente Específico. Classificar Pelo CEP.
        /// </summary>
        public const int CobranComCorrespondenteEspecíficoClassificarPeloCep = 3;

        /// <summary>
        /// 4 (Quatro) = Cobrança com Correspondente Específico. Não Classificar Pelo CEP.
        /// </summary>
        public const int CobrancaComCorrespondenteEspecificoNaoClassificarPeloCep = 4;

        /// <summary>
        /// 5 (Cinco) = Cobrança com Banco Cedente.
        /// </summary>
        public const int CobranComBancoCedente = 5;
        
        /// <summary>
        /// 7 (Sete) = Cobrança com Correspondente Específico. Não Classificar Pelo CEP. Gerar NN.
        /// </summary>
        public const int CobranComCorrespondenteEspecificoNaoClassificarPeloCepGerarNn = 7;
        
        /// <summary>
        /// 9 (Nove) = Cobrança para Débito em Conta Corrente do Sacado
        /// </summary>
        public const int CobrancaParaDebitoEmContaCorrenteDoSacado = 9;

    }
}
