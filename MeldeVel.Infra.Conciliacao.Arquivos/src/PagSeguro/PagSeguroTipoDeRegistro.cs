/*
 * Holds the one-character record-type codes that start each line of a PagSeguro file: header,
 * detail, balance and file trailer.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro
{
    public class PagSeguroTipoDeRegistro
    {
        public const string TipoDeRegistroHeader = "0";
        public const string TipoDeRegistroDetalhe = "1";
        public const string TipoDeRegistroSaldo = "2";
        public const string TipoDeRegistroTrailerDoArquivo = "9";
    }
}
