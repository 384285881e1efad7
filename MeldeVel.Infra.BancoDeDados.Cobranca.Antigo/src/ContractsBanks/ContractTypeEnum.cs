/*
 * Contract kind: 0 none, 1 collection, 2 payment.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public enum ContractTypeEnum
    {
        None = 0,
        Collection = 1,
        Payment = 2,
    }



}
