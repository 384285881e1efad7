/*
 * Fee-handling modes coded 0 to 2 with DescriptionAttribute labels; TaxaEnviadaNaRequisicao is 0
 * and is therefore the default when nothing is set.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores
{
    /// <summary>
    /// Enum tipo de taxa
    /// </summary>
    public enum EnumTipoDeTaxaFitBankApi
    {
        [Description("Taxa Enviada na Requisição")]
        TaxaEnviadaNaRequisicao = 0,
        [Description("Taxa Configurada")]
        TaxaConfigurada = 1,
        [Description("Não Cobra Taxa")]
        NaoCobraTaxa = 2,
    }
}
