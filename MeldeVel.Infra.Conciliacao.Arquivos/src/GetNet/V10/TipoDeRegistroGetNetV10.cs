/*
 * Holds the one-character codes that start each line of the card reconciliation file and pick
 * which record layout applies to it; each code fits the one-column TipoDeRegistro field of the
 * record classes.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    public class TipoDeRegistroGetNetV10
    {
        public const string TipoDeRegistroHeader = "0";
        public const string TipoDeRegistroResumoVenda = "1";
        public const string TipoDeRegistroComprovanteVenda = "2";
        public const string TipoDeRegistroAjuste = "3";
        public const string TipoDeRegistroAntecipacao = "4";
        public const string TipoDeRegistroOperacaDeGravame = "5";
        public const string TipoDeRegistroRecebiveisOperacaoGravame = "6";
        public const string TipoDeRegistroTrailer = "9";
    }

}
