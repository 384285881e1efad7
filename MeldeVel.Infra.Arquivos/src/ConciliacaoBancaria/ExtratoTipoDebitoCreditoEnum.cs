/*
 * Statement entry direction: 0 not informed, 1 debit, 2 credit, 9 future.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public enum ExtratoTipoDebitoCreditoEnum
    {
        NaoInformado,
        Debito,
        Credito,
        Futuro = 9
    }
}
