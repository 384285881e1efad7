/*
 * Identification result: no (0), company account (1), partner account (2) or either (3). Although
 * 3 equals 1 | 2, no Flags attribute is declared.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoTransacaoIdentificadaEnum
    {
        [Description("Não")]
        Nao = 0,

        [Description("Conta da Empresa")]
        ContaDaEmpresa = 1,

        [Description("Conta do Parceiro")]
        ContaDoParceiro = 2,

        [Description("Conta da Empresa / Parceiro")]
        ContaDaEmpresaOuContaDoParceiro = 3
    }
}
