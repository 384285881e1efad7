/*
 * Yes/no setting where the default value 0 means Nao.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public enum ExtratoGerarCreditoRegistroNaoIdentificadoEnum
    {
        [Description("Não")]
        Nao = 0,
        [Description("Sim")]
        Sim = 1
    }
}
