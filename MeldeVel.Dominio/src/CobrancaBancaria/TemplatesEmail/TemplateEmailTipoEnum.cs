/*
 * Classifies email templates by receivable kind, labelled in Portuguese.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public enum TemplateEmailTipoEnum
    {
        /// <summary>
        /// CobrancaBancaria, Normal and Prefixo share value 0 with TituloBancario, and
        /// ContasAReceber shares 1 with ContaAReceber. Aliases compare equal, and ToString may
        /// return any of them.
        /// </summary>
        [Description("Título Bancário")]
        TituloBancario = 0,

        [Description("Contas a Receber")]
        ContaAReceber = 1,
        [Description("Título Bancário")]
        CobrancaBancaria = TituloBancario,
        [Description("Título Bancário")]
        Normal = TituloBancario,
        [Description("Contas a Receber")]
        ContasAReceber = ContaAReceber,
        [Description("Nenhum")]
        Nenhum = 2,
        [Description("Título Bancário")]
        Prefixo = TituloBancario
    }
}
