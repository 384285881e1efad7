/*
 * Where the project code comes from: the contract or the installment.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings
{
    public enum PrjCodeSourceEnum
    {
        None = 0,
        Contract = 1,
        Install = 2
    }
}
