/*
 * Names the card-receipt modes 0 to 2, with Portuguese descriptions on the three primary members.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    public enum TipoRecebimentoCartaoEnum
    {
        [Description("Regular")]
        Regular = 0,
        [Description("Telefone")]
        Telefone = 1,
        [Description("Internet")]
        Internet = 2,
        /// <summary>
        /// These aliases share values 0, 1 and 2 but carry no `Description` attribute, so
        /// `Presencial == Regular` is true.
        /// </summary>
        Presencial = Regular, regular = Regular, telefone = Telefone, transacaoInternet = Internet
    }
}
