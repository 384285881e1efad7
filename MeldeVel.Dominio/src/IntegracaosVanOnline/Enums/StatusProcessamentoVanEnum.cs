/*
 * Lists the processing states of van integration history with display text; 0, NaoInformado, is
 * also the enum's default value.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Enums
{
    public enum StatusProcessamentoVanEnum : int
    {
        [Description("Não Informado")]
        NaoInformado = 0,
        [Description("Pendente")]
        Pendente = 1,
        [Description("Processado")]
        Processado = 2,
        [Description("Todos")]
        Todos = 3,
    }
}
