/*
 * Single-digit integer movement-type codes, small enough for a one-position numeric field.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica
{
    public class TipoDeMovimentoBankOfAmerica
    {
        public const int INCLUSAO = 0;
        public const int ESTORNO = 3;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
