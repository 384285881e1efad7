/*
 * Statement layouts a contract can read. Zero means undefined, and Deb668 covers both DEB668 and
 * DEB558, as its label says.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum LayoutDeExtratoCnabEnum
    {
        [Description("Não Definido")] NaoDefinido = 0,

        [Description("Cnab240")] Cnab240 = 1,

        [Description("DEB668 e DEB558")] Deb668 = 2,

        [Description("Banco do Brasil - Extrato Simplificado")]
        BbCsv = 3
    }
}
