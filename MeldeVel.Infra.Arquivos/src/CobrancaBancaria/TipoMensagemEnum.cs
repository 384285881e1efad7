/*
 * Classifies the kinds of slip message as values 0 to 10, with aliases that share their target's
 * number and Description.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// Zero means undefined; the other kinds each map to a fixed number.
  /// </summary>
  public enum TipoMensagemEnum
  {
    [Description("Não definido")]
    NaoDefinido = 0,
    [Description("Juros")]
    Juros = 1,
    /// <summary>
    /// The member is Multa, but its Description is the plural Multas, as Descontos is for Desconto;
    /// display text comes from the attribute.
    /// </summary>
    [Description("Multas")]
    Multa = 2,
    [Description("Descontos")]
    Desconto = 3,
    [Description("Protesto")]
    Protesto = 4,
    [Description("Outras")]
    Outras = 5,
    [Description("Abatimento")]
    Abatimento = 6,
    [Description("Instruções do Boleto")]
    InstrucoesBoleto = 7,
    [Description("Mensagens de Posicionamento")]
    MensagensDePosicionamento = 8,
    [Description("Recibo do Pagador")]
    ReciboPagador = 9,
    [Description("Juros")]
    JurosPorAtraso = Juros,
    [Description("Multas")]
    MultaPorInadimplencia = Multa,
    [Description("Descontos")]
    DescontosDeAntecipacao = Desconto,
    [Description("Protesto")]
    ProtestarAtrasado = Protesto,
    /// <summary>
    /// Imagem takes 10, the next number after ReciboPagador (9), even though it sits among the
    /// aliases, which take no numbers of their own.
    /// </summary>
    [Description("Imagem")]
    Imagem = 10,
    [Description("Juros")]
    JurosDiaAtraso = Juros,
    [Description("Descontos")]
    DescontoAntecipado = Desconto,
    [Description("Protesto")]
    Protestar = Protesto
  }
}
