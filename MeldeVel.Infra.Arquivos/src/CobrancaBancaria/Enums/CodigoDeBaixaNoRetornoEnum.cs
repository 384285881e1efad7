using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  /// <summary>
  /// Values 1 to 3 follow their explicit numbers; zero means not informed.
  /// </summary>
  public enum CodigoDeBaixaNoRetornoEnum
  {
    [Description("Não Informado")]
    NaoInformado = 0,
    [Description("Baixar / Devolver")]
    BaixarDevolver = 1,
    [Description("Não Baixar / Não Devolver")]
    NaoBaixarNaoDevolver = 2,
    [Description("Cancelar Prazo para Baixa / Devolução")]
    CancelarPrazoParaBaixaDevolucao = 3,
    /// <summary>
    /// The code whose days to write off or return the contract form asks for (1).
    /// </summary>
    [Description("Baixar / Devolver")]
    PrazoParaBaixaOuDevolucao = BaixarDevolver
  }
}
