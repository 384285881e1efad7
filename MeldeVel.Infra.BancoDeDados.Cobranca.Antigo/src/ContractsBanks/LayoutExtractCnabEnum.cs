/*
 * Extract file layouts, each carrying a Description text that differs from its member name, such
 * as "TAB127BB" for BBCSV.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public enum LayoutExtractCnabEnum
    {
        None = 0,
        [Description("CNAB240")]
        Cnab240 = 1,
        [Description("DEB668CAIXA")]
        DEB668 = 2,
        [Description("TAB127BB")]
        BBCSV = 3,

    }
}
