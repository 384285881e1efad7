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

        [Description("Origem Banco")] OrigemBanco = 2
    }
}
