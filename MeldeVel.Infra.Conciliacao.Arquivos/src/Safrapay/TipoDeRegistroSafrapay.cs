/*
 * Names the two-character record type codes of a Safrapay file: A0 and A9 for file header and
 * trailer, L0 and L9 for lot header and trailer, plus five detail record codes.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public class TipoDeRegistroSafrapay
    {
        public const string TipoDeRegistroHeader = "A0";
        public const string TipoDeRegistroHeaderDoLote = "L0";
        public const string TipoDeRegistroComprovanteVenda = "CV";
        public const string TipoDeRegistroAjuste = "AJ";
        public const string TipoDeRegistroCancelamento = "CC";
        public const string TipoDeRegistroResumoOperacao = "RO";
        public const string TipoDeRegistroDetalheDeRecebivel = "DR";
        public const string TipoDeRegistroTrailerDoLote = "L9";
        public const string TipoDeRegistroTrailerDoArquivo = "A9";
    }
}
