/*
 * Lists the Pix key types a charge can carry, values 0 to 5, and adds alias names for them. Each
 * alias repeats its target's Description, so the display text is the same whichever name is used.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Bancos
{
  /// <summary>
  /// NaoDefinido is 0, so default(TipoChavePixEnum) means no key type was chosen.
  /// </summary>
  public enum TipoChavePixEnum
  {
    [Description("Não Informado")]
    NaoDefinido = 0,
    [Description("Telefone")]
    ChaveTelefone = 1,
    [Description("E-mail")]
    ChaveEmail = 2,
    [Description("CPF/CNPJ")]
    ChaveCpfCnpj = 3,
    [Description("Chave Aleatória")]
    ChaveAleatoria = 4,
    [Description("Chave Dados Bancarios")]
    ChaveDadosBancarios = 5,
    /// <summary>
    /// Nenhum, Chave, Nenhuma and NaoInformar all equal 0, so converting a stored 0 back to text
    /// may yield any of these names.
    /// </summary>
    [Description("Não Informado")]
    Nenhum = NaoDefinido,
    [Description("Não Informado")]
    Chave = NaoDefinido,
    [Description("Não Informado")]
    Nenhuma = NaoDefinido,
    [Description("CPF/CNPJ")]
    ChaveCpf = ChaveCpfCnpj,
    [Description("CPF/CNPJ")]
    ChaveCnpj = ChaveCpfCnpj,
    [Description("Não Informado")]
    NaoInformar = NaoDefinido,
    [Description("Chave Aleatória")]
    Aleatoria = ChaveAleatoria
  }
}
