/*
 * Remittance lifecycle status, where 0 means no status.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances
{
    public enum RemittanceStatusType
    {
        None = 0,
        Open = 1,
        Processed = 2,
        Cancel = 3,
    }
}
