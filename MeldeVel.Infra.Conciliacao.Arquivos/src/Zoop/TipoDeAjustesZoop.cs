/*
 * Integer adjustment codes: 1 to 3 equal the string reason codes in TabelasDaZoop, and 0 has no
 * reason entry.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    public class TipoDeAjustesZoop
    {
        public const int TipoNaoAjustado = 0;
        public const int Transferencia = 1;
        public const int SolicitacaoDeRetirada = 2;
        public const int Estorno = 3;
    }
}
