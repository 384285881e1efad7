/*
 * Sort direction, where 0 means no sorting.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Comum
{
    public enum TipoOrdenacaoEnum
    {
        [Description("Não Definido")]
        NaoOrdenar = 0,

        [Description("Crescente")]
        Crescente = 1,

        [Description("Decrescente")]
        Decrescente = 2,
        /// <summary>
        /// Asc aliases Crescente, value 1; no matching alias is declared for Decrescente.
        /// </summary>
        [Description("Crescente")]
        Asc = Crescente
    }
}
