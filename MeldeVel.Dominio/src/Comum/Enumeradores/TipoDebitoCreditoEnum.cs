/*
 * Marks an entry as debit (0, the default) or credit (1).
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Comum.Enumeradores
{
    public enum TipoDebitoCreditoEnum
    {
        [Description("Débito")]
        Debito = 0,

        [Description("Crédito")]
        Credito = 1
    }
}
