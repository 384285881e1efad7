/*
 * Names the charge kinds as values 0 to 4, with alias names whose Description repeats their
 * target's text.
 */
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
    Link = 3,
    [Description("Somente QR Code PIX")]
    SomenteQrCodePix = 4,
    [Description("Boleto")]
    BoletoBancario = Boleto,
    [Description("Boleto")]
    Simples = Boleto,
    [Description("Boleto")]
    Registro = Boleto,
    [Description("Link")]
    LinkDePagamento = Link,
    [Description("Link")]
    LinkDeCobranca = Link,
    [Description("Link")]
    IntegracaoLinkPagamento = Link,
    [Description("PIX")]
    CreditoEmConta = Pix,
    /// <summary>
    /// Todas is 0, the same as NaoDefinido, so a value meaning all types cannot be told apart by
    /// number from an unset one.
    /// </summary>
    [Description("Não Informado")]
    Todas = NaoDefinido
  }
}
