/*
 * Lists external reconciliation kinds: Nenhuma is -1, account is 0 and partner is 1, the opposite
 * of TipoReconcilicaoInternaEnum.
 */
using MeldeVel.Infra.Tipos;
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.ReconciliacoesExternas
{
    public enum TipoReconcilicaoExternaEnum
    {
        [Description("Nenhuma")]
        Nenhuma = -1,
        [Description("Por Conta")]
        PorContaContabil = 0,
        [Description("Por Parceiro")]
        PorParceiro = 1,
        /// <summary>
        /// Aliases with the same values as the two members above.
        /// </summary>
        ContaContabil = PorContaContabil, Parceiro = PorParceiro
    }
}
