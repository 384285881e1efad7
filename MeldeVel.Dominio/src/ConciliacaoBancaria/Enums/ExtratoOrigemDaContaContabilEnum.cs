/*
 * Source of the accounting account: none by default (0), or taken from the category (1).
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoOrigemDaContaContabilEnum
    {
        [Description("Nenhuma")]
        Nenhuma = 0,
        [Description("Origem Conta da Categoria")]
        OrigemContaDaCategoria = 1

    }
}
