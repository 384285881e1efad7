/*
 * Integer codes telling a normal debit apart from a cancellation.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class BancoDoBrasilTiposDeMovimentoDebitos
    {
        public const int DEBITONORMAL = 0;
        public const int CANCELAMENTO = 1;
    }
}
