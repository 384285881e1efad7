/*
 * Lists the sources an advanced discount percentage can be taken from, as values 0 to 5, followed
 * by many alias names for each source. Because each alias copies its target's Description, the
 * display text depends only on the number.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  /// <summary>
  /// Each value names where an advanced discount percentage is read from.
  /// </summary>
  public enum TipoDeDescontoAvancadoEnum
  {
    /// <summary>
    /// Zero is also reached through Nenhum, NaoAplicarPorAntecipacao and SemDesconto, so all four
    /// mean that no advanced discount source is set.
    /// </summary>
    [Description("Não definido")]
    NaoDefinido = 0,
    [Description("Percentual fixo")]
    PercentualFixo = 1,
    [Description("Campo de usuário da parcela")]
    CampoDeUsuarioParcela = 2,
    [Description("Do percentual do desconto atribuído no parceiro")]
    PercentualNoParceiro = 3,
    [Description("Do percentual do desconto atribuído na condição de pagamento")]
    PercentualCondicaoPagamento = 4,
    [Description("Campo de usuário no cabeçalho do documento")]
    CampoDeUsuarioCabecalhoDocumento = 5,
    [Description("Não definido")]
    Nenhum = NaoDefinido,
    [Description("Não definido")]
    NaoAplicarPorAntecipacao = NaoDefinido,
    /// <summary>
    /// Valor and Percentual both equal 1 (PercentualFixo), so a value chosen as Valor is handled
    /// exactly like a fixed percentage. Nothing in the number records which name was used.
    /// </summary>
    [Description("Percentual fixo")]
    Valor = PercentualFixo,
    [Description("Percentual fixo")]
    Percentual = PercentualFixo,
    [Description("Campo de usuário da parcela")]
    PorCampoDeUsuarioParcela = CampoDeUsuarioParcela,
    /// <summary>
    /// PercentualDesconto is 3, the partner's percentage, not the fixed percentage at 1.
    /// </summary>
    [Description("Do percentual do desconto atribuído no parceiro")]
    PercentualDesconto = PercentualNoParceiro,
    [Description("Do percentual do desconto atribuído no parceiro")]
    PorParceiro = PercentualNoParceiro,
    [Description("Do percentual do desconto atribuído na condição de pagamento")]
    CondicaoDePagamento = PercentualCondicaoPagamento,
    [Description("Do percentual do desconto atribuído na condição de pagamento")]
    PorCondicaoDePagamento = PercentualCondicaoPagamento,
    [Description("Campo de usuário no cabeçalho do documento")]
    NoCampoDeUsuarioDocumento = CampoDeUsuarioCabecalhoDocumento,
    [Description("Campo de usuário no cabeçalho do documento")]
    PorCampoDeUsuarioDocumento = CampoDeUsuarioCabecalhoDocumento,
    [Description("Campo de usuário no cabeçalho do documento")]
    PercentualNoCabecalhoDoDocumento = CampoDeUsuarioCabecalhoDocumento,
    [Description("Não definido")]
    SemDesconto = NaoDefinido,
    /// <summary>
    /// The names FormContratoBancario's rows switch on: the fixed percentage, the two user-field types, and the partner's percentage.
    /// </summary>
    [Description("Percentual fixo")]
    Booleano = PercentualFixo,
    /// <summary>
    /// Inteiro is 2 and BtnUsuario below is 5. Together with Booleano (1) and BtnValor (3), these
    /// names reuse existing values and add no new discount source.
    /// </summary>
    [Description("Campo de usuário da parcela")]
    Inteiro = CampoDeUsuarioParcela,
    [Description("Campo de usuário no cabeçalho do documento")]
    BtnUsuario = CampoDeUsuarioCabecalhoDocumento,
    [Description("Do percentual do desconto atribuído no parceiro")]
    BtnValor = PercentualNoParceiro
  }
}
