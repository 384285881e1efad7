/*
 * Holds the one-character codes that open each V8 GetNet line and mark it as header, summary, sale
 * receipt, adjustment, advance or trailer.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    public class TipoDeRegistroGetNetV8
    {
        public const string TipoDeRegistroHeader = "0";
        public const string TipoDeRegistroResumoVenda = "1";
        public const string TipoDeRegistroComprovanteVenda = "2";
        public const string TipoDeRegistroAjuste = "3";
        public const string TipoDeRegistroAntecipacao = "4";
        public const string TipoDeRegistroTrailer = "9";
    }
}
