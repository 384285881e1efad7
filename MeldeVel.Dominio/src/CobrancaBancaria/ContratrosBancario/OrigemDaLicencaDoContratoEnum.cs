/*
 * Lists the possible sources of a contract's license, each with a display description; zero means
 * no license, so an unset field reads as unlicensed.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    /// <summary>
    /// Where a contract's license comes from.
    /// </summary>
    public enum OrigemDaLicencaDoContratoEnum
    {
        [Description("Sem Licença")] SemLicenca = 0,

        [Description("Origem Arquivo")] OrigemArquivo = 1,

        [Description("Origem Banco")] OrigemBanco = 2,
        /// <summary>
        /// Arquivo and Banco reuse the values 1 and 2, so they compare equal to OrigemArquivo and
        /// OrigemBanco rather than adding new sources.
        /// </summary>
        [Description("Origem Arquivo")]
        Arquivo = OrigemArquivo,
        [Description("Origem Banco")]
        Banco = OrigemBanco,
        [Description("Origem Api")]
        Api = 3,
        [Description("Contrato Licença")]
        ContratoLicenca = 4,
        [Description("Contrato Manual")]
        ContratoManual = 5
    }
}
