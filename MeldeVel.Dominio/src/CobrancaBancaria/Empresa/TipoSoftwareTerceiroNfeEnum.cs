/*
 * Lists the types of third-party NF-e software, with implicit values from 0, so NaoInformado is
 * the default 0.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public enum TipoSoftwareTerceiroNfeEnum
    {
        [Description("Não Definido")]
        NaoInformado,

        [Description("T1")]
        SoftwareTerceiroT1,

        [Description("B1Plus NFe e NFSe")]
        SoftwareTerceiroB1PlusNFeNfse,

        [Description("B1Plus NFe ")]
        SoftwareTerceiroB1PlusNFe,
    }
}
