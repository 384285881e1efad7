/*
 * Posting kinds used in statement reconciliation: accounting or manual entries and pre-entries,
 * settling receivables, or generating receivables or payables.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoTipoLancamentoEnum
    {
        [Description("Nenhum")]
        Nenhum = 0,
        [Description("Pré-Lançamento Contábil")]
        PreLancamentoContabil = 1,
        [Description("Lançamento Contábil")]
        LancamentoContabil = 2,
        [Description("Lançamento Manual")]
        LancamentoManual = 3,
        /// <summary>
        /// PreLancamentoManual is 4 and PreLancamentoContabil is 1, so pre-entries cannot be picked
        /// out by a contiguous value range.
        /// </summary>
        [Description("Pre-Lançamento Manual")]
        PreLancamentoManual = 4,
        [Description("Liquidar Contas a Receber")]
        LiquidarContasAReceber = 5,
        [Description("Gerar Contas A Receber")]
        GerarContasAReceber = 6,
        [Description("Gerar Contas A Pagar")]
        GerarContasAPagar = 7,
        /// <summary>
        /// SemLancamento aliases Nenhum, the default value 0.
        /// </summary>
        [Description("Nenhum")]
        SemLancamento = Nenhum,
    }
}
