/*
 * Status of a bank return, from open through validated to processed.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public enum ReturnBankStatusType
    {
        None = 0,
        Open = 1,
        Validated = 2,
        Processed = 3,
    }
}
