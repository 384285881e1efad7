using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Bancos
{
  /// <summary>
  /// Zero is NaoDefinido, which an unset field yields.
  /// </summary>
  public enum TipoCobrancaEnum
  {
    [Description("Não Informado")]
    NaoDefinido = 0,
    [Description("Boleto")]
    Boleto = 1,
    [Description("PIX")]
    Pix = 2,
    [Description("Link")]
    Link = 3
  }
}
