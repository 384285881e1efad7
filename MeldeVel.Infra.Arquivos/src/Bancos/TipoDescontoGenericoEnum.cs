/*
 * Gives discount types the numbers 0 to 3 and maps alternate names onto them as aliases.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Bancos
{
  /// <summary>
  /// Members after NaoDefinido take implicit values 1, 2 and 3, so reordering them changes stored
  /// numbers.
  /// </summary>
  public enum TipoDescontoGenericoEnum
  {
    [Description("Não Definido")]
    NaoDefinido = 0,
    [Description("Valor")]
    DescontoValor,
    [Description("Percentual")]
    DescontoPercentual,
    [Description("Valor por dia corrido")]
    DescontoValorPorDiaCorrido,
    /// <summary>
    /// The aliases refer to members by name rather than by number, so they follow any shift:
    /// Desconto1ValorFixoAteAData is 1 only while DescontoValor is 1.
    /// </summary>
    [Description("Valor")]
    Desconto1ValorFixoAteAData = DescontoValor,
    [Description("Valor")]
    ValorFixoAteDataInformada = DescontoValor,
    [Description("Valor por dia corrido")]
    Desconto3PorDiaDeAntecipacao = DescontoValorPorDiaCorrido,
    [Description("Percentual")]
    PercentoAteDataTitulo = DescontoPercentual
  }
}
