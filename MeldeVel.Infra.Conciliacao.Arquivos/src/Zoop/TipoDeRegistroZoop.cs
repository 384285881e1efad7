/*
 * Single-character record-type codes that match the one-character TipoDeRegistro field opening
 * each Zoop record layout, with 0 for the header, 1 to 4 for details, and 9 for the footer.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    public class TipoDeRegistroZoop
    {
        public const string TipoDeRegistroHeader = "0";
        public const string TipoDeRegistroDetalheEstabelecimento = "1";
        public const string TipoDeRegistroDetalheTransacao = "2";
        public const string TipoDeRegistroDetalheRecebivel = "3";
        public const string TipoDeRegistroAjusteFinanceiro = "4";
        public const string TipoDeRegistroRodape = "9";
    }
}
