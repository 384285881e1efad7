using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores
{
    /// <summary>
    /// Tipo de conta para salvar ou verificar
    /// </summary>
    public enum EnumTipoDeContaFitBankApi
    {
        /// <summary>
        /// VerificarConta = 0 is the default action when nothing is set.
        /// </summary>
        [Description("Verificar Conta")]
        VerificarConta = 0,
        [Description("Salvar Conta")]
        SalvarConta = 1
    }
}
