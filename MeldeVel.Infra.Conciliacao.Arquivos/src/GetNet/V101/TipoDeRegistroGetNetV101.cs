namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    /// <summary>
    /// Classe de tipos de registro do arquivo 101 da getnet
    /// </summary>
    public class TipoDeRegistroGetNetV101
    {
        /// <summary>
        /// 0 = header
        /// </summary>
        public const string TipoDeRegistroHeader = "0";


        /// <summary>
        /// 1 = resumo de venda
        /// </summary>
        public const string TipoDeRegistroResumoVenda = "1";

        /// <summary>
        /// 2 = Comprovante das Vendas (Parcelas/Plano)
        /// </summary>
        public const string TipoDeRegistroComprovanteVenda = "2";

        /// <summary>
        /// 3 = Ajustes/Cancelamentos
        /// </summary>
        public const string TipoDeRegistroAjuste = "3";


        /// <summary>
        /// 4 = Antecipação/Desconto
        /// </summary>
        public const string TipoDeRegistroAntecipacao = "4";


        /// <summary>
        /// 5 = Registros da Operação de Gravame
        /// </summary>
        public const string TipoDeRegistroOperacaDeGravame = "5";


        /// <summary>
        /// 6 = Registros dos Recebíveis da Operação de Gravame
        /// </summary>
        public const string TipoDeRegistroRecebiveisOperacaoGravame = "6";


        /// <summary>
        /// 9 = Trailer
        /// </summary>
        public const string TipoDeRegistroTrailer = "9";
    }
}
