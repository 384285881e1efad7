/*
 * Holds the operation code C as a shared string constant.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public class CodigosOperacoes
    {
        public const string CodigoC = "C";
    }
}
