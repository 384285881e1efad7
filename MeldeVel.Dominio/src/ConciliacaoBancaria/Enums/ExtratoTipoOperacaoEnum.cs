/*
 * Operation direction with Debito 1 and Credito 2, unlike TipoDebitoCreditoEnum, where Debito is
 * 0. Invalido aliases Nenhuma.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoTipoOperacaoEnum
    {
        [Description("Nenhuma")]
        Nenhuma = 0,

        [Description("Débito")]
        Debito = 1,

        [Description("Crédito")]
        Credito = 2,

        [Description("Nenhuma")]
        Invalido = Nenhuma
    }
}
