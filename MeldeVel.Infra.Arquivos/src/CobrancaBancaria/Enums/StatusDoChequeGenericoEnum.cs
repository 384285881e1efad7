/*
 * Cheque statuses are enumerated, each with a Portuguese Description for display.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum StatusDoChequeGenericoEnum
  {
    [Description("Não Informado")]
    NaoInformado = 0,
    /// <summary>
    /// Members from here on are numbered implicitly, EmRemessa = 1 through Cancelado = 7, so
    /// inserting a member shifts every later stored value.
    /// </summary>
    [Description("Em Remessa")]
    EmRemessa,
    [Description("Compensado")]
    Compensado,
    [Description("Recebito")]
    Recebido,
    [Description("Custodiado")]
    Custodiado,
    [Description("Devolvido")]
    Devolvido,
    [Description("Rejeitado")]
    Rejeitado,
    [Description("Cancelado")]
    Cancelado
  }
}
