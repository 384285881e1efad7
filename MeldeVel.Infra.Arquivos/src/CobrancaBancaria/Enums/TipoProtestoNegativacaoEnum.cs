/*
 * Enumerates protest and credit-bureau listing instructions as values 0 to 4 and 9 to 18, with
 * aliases for plain protest, business-day protest and no protest.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  /// <summary>
  /// CancelarProtestoNegativar jumps to 9, leaving 5 to 8 unused.
  /// </summary>
  public enum TipoProtestoNegativacaoEnum
  {
    /// <summary>
    /// NaoProtestar is 0, so an unset value means no protest; SemProtesto and Nenhum are aliases of
    /// it.
    /// </summary>
    [Description("Não protestar")]
    NaoProtestar = 0,
    [Description("Protestar")]
    Protestar = 1,
    [Description("Protestar em dias úteis")]
    ProtestarEmDiaUteis = 2,
    [Description("Negativar")]
    Negativar = 3,
    [Description("Utilizar Perfil Beneficiário")]
    UtilizarPerfilBeneficiario = 4,
    [Description("Cancelar Protesto/Negativação")]
    CancelarProtestoNegativar = 9,
    [Description("Não devolver e não protestar")]
    NaoDevolverNaoProtestar = 10,
    [Description("Enviar para o cartório")]
    EnviarParaOCartorio = 11,
    [Description("Protestar e cancelar instrução")]
    ProtestarECancelarInstrucao = 12,
    [Description("Protestar")]
    ProtestarEmDias = Protestar,
    [Description("Protestar em dias úteis")]
    DiaUtil = ProtestarEmDiaUteis,
    /// <summary>
    /// NaoNegativar is 13, placed after 12 rather than next to Negativar (3). The explicit run
    /// continues to 18, so a new member needs 19 or above, or one of the free numbers 5 to 8.
    /// </summary>
    [Description("Não negativar")]
    NaoNegativar = 13,
    [Description("Indefinido")]
    Indefinido = 14,
    [Description("A partir de amanhã")]
    ApartirDeAmanha = 15,
    [Description("A partir do dia seguinte ao vencimento")]
    ApartirDoDiaSeguinteAoVencimento = 16,
    [Description("Aguardar no prazo legal até um máximo de 2 dias")]
    AguardarNoPrazoLegalAteUmMaximoDe2Dias = 17,
    [Description("Protestar automático após decurso do prazo de tolerância")]
    ProtestarAutomaticoAposDecursoDoPrazoDeTolerancia = 18,
    [Description("Não protestar")]
    SemProtesto = NaoProtestar,
    [Description("Não protestar")]
    Nenhum = NaoProtestar
  }
}
