/*
 * Names how a slip is identified, as values 0 to 3, with aliases for the control number and the
 * nosso número.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  /// <summary>
  /// Members take implicit values 1 and 2, so order matters.
  /// </summary>
  public enum BoletoIdentificadoPorEnum
  {
    [Description("Não informado")]
    NaoInformado = 0,
    [Description("Número de Controle")]
    NumeroDeControle,
    [Description("Nosso Número")]
    NossoNumero,
    /// <summary>
    /// The explicit 3 follows directly after NossoNumero's implicit 2.
    /// </summary>
    [Description("Carteira e Número do Boleto")]
    CarteiraNumeroBoleto = 3,
    [Description("Número de Controle")]
    NumeroControle = NumeroDeControle,
    [Description("Número de Controle")]
    SeuNumero = NumeroDeControle,
    [Description("Nosso Número")]
    NossoNumro = NossoNumero
  }
}
