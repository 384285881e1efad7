/*
 * Holds single-digit movement types: inclusion 0, alteration 5, exclusion 9.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg
{
    public class TipoDeMovimentoBtg
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
