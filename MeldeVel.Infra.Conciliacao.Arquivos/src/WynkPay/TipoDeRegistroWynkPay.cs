/*
 * Two-character codes that identify each WynkPay record type: A0 and A9 head and trail the file,
 * L0 and L9 a batch, and CV, AJ, CC and RO mark sale, adjustment, cancellation and
 * operation-summary records.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public class TipoDeRegistroWynkPay
    {
        public const string TipoDeRegistroHeader = "A0";
        public const string TipoDeRegistroHeaderDoLote = "L0";
        public const string TipoDeRegistroComprovanteVenda = "CV";
        public const string TipoDeRegistroAjuste = "AJ";
        public const string TipoDeRegistroCancelamento  = "CC";
        public const string TipoDeRegistroResumoOperacao  = "RO";
        public const string TipoDeRegistroTrailerDoLote = "L9";
        public const string TipoDeRegistroTrailerDoArquivo = "A9";
    }
}
