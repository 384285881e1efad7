/*
 * Holds the movement codes used in a CNAB 150 debit record.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class BancoSicrediTiposDeMovimentoDebitos
    {
        public const int DEBITONORMAL = 0;
        public const int CANCELAMENTO = 1;
    }
}
