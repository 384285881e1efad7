/*
 * Single-digit movement codes for Sicredi records: inclusion, change and exclusion.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    public class TipoDeMovimentoSicredi
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
