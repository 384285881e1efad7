/*
 * One-letter entry-type codes, D and L, held as string constants.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public static class TiposDeEntrada
    {
        public const string DIGITACAO = "D";
        public const string LEITORA = "L";
    }
}
