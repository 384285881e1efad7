/*
 * Two-letter codes that fill the two-character TipoDeRegistro field at the start of a record. A0
 * and A9 identify the header and trailer records, and the other five identify lot, transaction,
 * cancellation and adjustment records.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class TipoDeRegistroLinxPayV402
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
