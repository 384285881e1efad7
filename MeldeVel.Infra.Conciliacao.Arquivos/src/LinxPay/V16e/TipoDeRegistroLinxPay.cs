/*
 * Two-character prefixes that open each line of a LinxPay file; the reader's record selector
 * matches lines against them to choose the record class, and an A0 line must also carry version
 * 001.6e.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    public class TipoDeRegistroLinxPay
    {
        public const string TipoDeRegistroHeader = "A0";
        public const string TipoDeRegistroLoteDeTransacao = "L0";
        public const string TipoDeRegistroTransacao = "CV";
        public const string TipoDeRegistroCancelamento = "CC";
        public const string TipoDeRegistroAjuste = "AJ";
        public const string TipoDeRegistroTrailerDoLote = "L9";
        public const string TipoDeRegistroTrailer = "A9";
    }
}
