using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// Explicit values are kept so stored numbers keep their meaning.
  /// </summary>
  public enum StatusDeBoletoEnum
  {
    [Description("Não Informado")]
    NaoInformado = 0,
    [Description("Gerado")]
    Gerado = 1,
    [Description("Remessa")]
    Remessa = 2,
    [Description("Confirmado")]
    Confirmado = 3,
    /// <summary>
    /// Described as "Liquidado", so lists built from Description show that text rather than the
    /// member name.
    /// </summary>
    [Description("Liquidado")]
    Baixado = 4,
    [Description("Cancelado")]
    Cancelado = 5,
    [Description("Rejeitado")]
    Rejeitado = 6,
    [Description("Descontado")]
    Descontado = 7,
    [Description("Liquidado Descontado")]
    BaixaDescontado = 8,
    [Description("Debito Descontado")]
    DebitoDescontado = 9,
    /// <summary>
    /// NaoAlterar (10) means keep the current status rather than set one.
    /// </summary>
    [Description("Não Alterar")]
    NaoAlterar = 10,
    [Description("Liquidado Em Cartório")]
    BaixaEmCartorio = 11,
    [Description("Aguardando Cancelamento")]
    AguardandoCancelamento = 12,
    [Description("Despesa com Cartório")]
    DespesaCartorio = 13,
    [Description("Liquidado no Cartão")]
    BaixaNoCartao = 14,
    [Description("Aguardando Alteração de Vencimento")]
    AguardandoAlteracaoVencimento = 15
  }
}
