/*
 * Terminal status values, each carrying a Description text for display.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;

public enum StatusEquipamentoDeCartaoEnum
{
    [Description("Disponível")]
    Disponivel = 0,

    [Description("Indisponível")]
    Indisponivel = 1,

    [Description("Inativo")]
    Inativo = 2,
    /// <summary>
    /// Ativo aliases Disponivel at value 0 with the same text, so default values and both names
    /// describe as available.
    /// </summary>
    [Description("Disponível")]
    Ativo = Disponivel
}
