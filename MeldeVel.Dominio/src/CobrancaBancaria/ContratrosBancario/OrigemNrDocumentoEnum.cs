/*
 * How the document number is produced: the default (0), a custom process, the boleto number, the
 * NFS-e number, or the serial.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum OrigemNrDocumentoEnum
    {
        [Description("Padrão")] Padrao = 0,

        [Description("Usar processo customizado")]
        UsarProcessoCustomizado = 1,

        [Description("Usar número do boleto")] UsarNumeroDoBoleto = 2,

        [Description("Usar número da NFSe")] UsarNumeroNfse = 3,

        [Description("Usar serial")] UsarSerial = 4
    }
}
