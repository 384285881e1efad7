using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// NaoAlterar (5) means leave the existing modality unchanged rather than set a new one.
  /// </summary>
  public enum ModalidadeDeBoletoEnum
  {
		[Description("Não definido")]
		NaoDefinido = 0,
    [Description("Normal")]
    Normal = 1,
    [Description("Descontado")]
    Descontado = 2,
    [Description("Vinculado")]
    Vinculado = 3,
    [Description("Garantia")]
    Garantia = 4,
    [Description("Não Alterar")]
    NaoAlterar = 5,
    [Description("Debito Automatico")]
    DebitoAutomatico = 6,
    /// <summary>
    /// Pix and Link sit here as modalities as well as in TipoCobrancaEnum.
    /// </summary>
    [Description("PIX")]
    Pix = 7,
    [Description("Link")]
    Link = 8
  }
}
