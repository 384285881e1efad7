/*
 * Three-state yes/no where 0, the default, means undefined rather than no.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Comum
{
    public enum SimNaoEnum
    {
        [Description("Não Definido")]
        NaoDefinido = 0,

        [Description("Sim")]
        Sim = 1,

        [Description("Não")]
        Nao = 2
    }
}
