/*
 * Integer movement-type codes distinguishing a normal debit from a cancellation.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{ 
    public class BancoBanrisulTiposDeMovimentoDebitos
    {
        public const int DEBITONORMAL = 0;
        public const int CANCELAMENTO = 1;
    }
}
