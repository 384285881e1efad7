/*
 * Lifecycle states of a statement processing run.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoProcessamentoStatusEnum
    {
        [Description("Não informado")]
        NaoInformado = 0,

        [Description("Aberto")]
        Aberto = 1,

        [Description("Processado")]
        Processado = 2,

        [Description("Conciliado")]
        Conciliado = 3,
        /// <summary>
        /// Importado aliases Aberto, and Conciliada and Procesado_Reconciliado alias Conciliado. A
        /// run marked Importado is therefore stored and compared as Aberto.
        /// </summary>
        [Description("Aberto")]
        Importado = Aberto,
        [Description("Conciliado")]
        Conciliada = Conciliado,
        [Description("Conciliado")]
        Procesado_Reconciliado = Conciliado
    }
}
