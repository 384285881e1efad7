/*
 * Movement-type codes held as static int fields, not const, so they cannot be used as switch case
 * labels.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public static class CaixaTipoDeMovimento
    {
        public static int Inclusao = 0;
        public static int Estorno = 3;
        public static int Alteracao = 5;
        public static int ExclusaoCompror = 8;
        public static int Exclusao = 9;
    }
}
