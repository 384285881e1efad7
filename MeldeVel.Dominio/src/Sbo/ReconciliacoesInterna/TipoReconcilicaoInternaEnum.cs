/*
 * Lists internal reconciliation kinds: Nenhuma is -1, partner is 0 and account is 1, with Card and
 * Conta as aliases for those values.
 */
using MeldeVel.Infra.Tipos;
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.ReconciliacoesInterna
{
    public enum TipoReconcilicaoInternaEnum
    {
        [Description("Nenhuma")]
        Nenhuma = -1,
        [Description("Por Parceiro")]
        PorParceiro = 0,
        [Description("Por Conta")]
        PorContaContabil = 1,
        Card = PorParceiro, Conta = PorContaContabil
    }
}
