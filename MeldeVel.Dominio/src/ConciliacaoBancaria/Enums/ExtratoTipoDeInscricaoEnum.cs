/*
 * Registration kind, CPF or CNPJ, where 0 means not informed.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoTipoDeInscricaoEnum
    {
        [Description("Não informado")]
        NaoInformado = 0,
        [Description("CPF")]
        Cpf = 1,
        [Description("CNPJ")]
        Cnpj = 2
    }
}
