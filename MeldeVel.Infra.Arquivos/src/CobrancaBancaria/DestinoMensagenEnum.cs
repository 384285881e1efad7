/*
 * Says where a message is placed, as values 0 to 14, with three alias names for the slip target.
 * Each alias repeats the Description of the value it equals.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// BoletoERemessa is 3, equal to Boleto (1) plus Remessa (2), but the enum is not marked Flags.
  /// </summary>
  public enum DestinoMensagenEnum
  {
    [Description("Não definido")]
    NaoDefinido = 0,
    [Description("Boleto")]
    Boleto = 1,
    [Description("Remessa")]
    Remessa = 2,
    /// <summary>
    /// With ==, 3 is a destination of its own; a bitwise test such as (value &amp; Boleto) != 0 is
    /// also true for 3, since 3 &amp; 1 is 1.
    /// </summary>
    [Description("Boleto e Remessa")]
    BoletoERemessa = 3,
    [Description("Cobrança")]
    Cobranca = 4,
    [Description("Instrução")]
    Instrucao = 5,
    [Description("Sacado")]
    Sacado = 6,
    [Description("Taxa")]
    Taxa = 7,
    [Description("Boleto")]
    ImpressaoBoletoCodigoDeBarras = Boleto,
    [Description("Boleto")]
    ImpressaoBoletoSemCodigoDeBarras = Boleto,
    [Description("Boleto")]
    FichaCompensacao = Boleto,
    [Description("Página e Texto do Recibo do Caixa")]
    PaginaETextoReciboCaixa = 8,
    [Description("Pagando por MeldeVel")]
    PagandoPorMeldeVel = 9,
    [Description("Pagando por Comprovante MeldeVel")]
    PagandoPorComprovanteMeldeVel = 10,
    [Description("Empresa")]
    Empresa = 11,
    [Description("Custódia")]
    Custodia = 12,
    [Description("Descontos")]
    Descontos = 13,
    [Description("Descontos Mensalidade de Curso")]
    DescontosMensalidadeCurso = 14
  }
}
