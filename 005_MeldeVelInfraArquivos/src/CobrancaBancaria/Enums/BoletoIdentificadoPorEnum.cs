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
    NossoNumero
  }
}
