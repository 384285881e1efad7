using System.ComponentModel;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    /// <summary>
    /// Stored as int; the Serasa value drives the layout-or-API rule in the validator.
    /// </summary>
    public enum EntidadeAdminEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Assertiva")]
        Assertiva = 1,

        [Description("Serasa")]
        Serasa = 2,

        [Description("SPC Brasil")]
        SpcBrasil = 3,
        [Description("Não Informado")]
        NaoInformada = NaoInformado,
        [Description("Não Informado")]
        Todos = NaoInformado,
        [Description("Boleto")]
        Boleto = 4
    }
}
