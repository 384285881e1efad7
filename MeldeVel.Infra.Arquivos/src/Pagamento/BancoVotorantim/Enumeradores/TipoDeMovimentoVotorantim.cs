/*
 * Integer movement-type codes for inclusion, change and exclusion, kept as plain constants.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Enumeradores
{
    public class TipoDeMovimentoVotorantim
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
