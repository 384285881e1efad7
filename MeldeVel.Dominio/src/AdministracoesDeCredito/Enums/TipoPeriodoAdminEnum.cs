/*
 * Lists period kinds with Portuguese display text in Description attributes; zero means not
 * informed.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    public enum TipoPeriodoAdminEnum
    {
        [Description("Não Informado")]
        NaoInforado = 0,
        [Description("Diário")]
        Diario = 1,
        [Description("Semanal")]
        Semanal= 2
    }
}
