/*
 * Holds movement type codes as static int fields; codes 1, 2, 4, 6 and 7 have no name here.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public static class TornevioTipoDeMovimento
    {
        public static int Inclusao = 0;
        public static int Estorno = 3;
        public static int Alteracao = 5;
        public static int ExclusaoCompror = 8;
        public static int Exclusao = 9;

    }
}
