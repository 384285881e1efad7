/*
 * Holds the two-character codes that open each LinxPay line: A0 and A9 wrap the file, L0 and L9
 * wrap a batch, and CV, CC and AJ mark sale, cancellation and adjustment records.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    public class TipoDeRegistroLinxPayV4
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
