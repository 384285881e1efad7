/*
 * Two-character record prefixes that RetornoBellunoV1's selector matches with StartsWith on each
 * line. A0 also needs further column checks before it counts as a header.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class TipoDeRegistroBelluno
    {
        public const string TipoDeRegistroHeader = "A0";
        public const string TipoDeRegistroHeaderDoLote = "L0";
        public const string TipoDeRegistroComprovanteVenda = "CV";
        public const string TipoDeRegistroResumoOperacao = "RO";
        public const string TipoDeRegistroTrailerDoLote = "L9";
        public const string TipoDeRegistroTrailerDoArquivo = "A9";
        public const string TipoDeRegistroCancelamentoVenda = "CC";
    }
}
