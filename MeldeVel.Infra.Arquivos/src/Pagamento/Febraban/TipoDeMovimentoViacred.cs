/*
 * Integer codes for three account kinds: checking, savings and payment accounts.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    public class TipoDeMovimentoViacred
    {
        public const int ContaCorrente = 1;
        public const int Poupança = 2;
        public const int ContaPagamento = 3;
    }
}
