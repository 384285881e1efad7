/*
 * Pix key types coded 0 to 4, each with a DescriptionAttribute label; SeguroSocial is 0, so an
 * unset value reads as that key type.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores
{
    /// <summary>
    /// Enum de Tipos de Chaves Pix
    /// </summary>
    public enum EnumTipoChavePixFitBankApi
    {
        [Description("Seguro Social")]
        SeguroSocial = 0,
        [Description("Cpf/Cnpj")]
        CpfCnpj = 1,
        [Description("Email")]
        Email = 2,
        [Description("Número Telefone")]
        NumeroTelefone = 3,
        [Description("Cheve Aleatória")]
        CheveAleatoria = 4
    }
}
