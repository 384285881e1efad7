/*
 * Integer movement type codes for inclusion (0), change (5) and deletion (9).
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    public class TipoDeMovimentoFebraban
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
