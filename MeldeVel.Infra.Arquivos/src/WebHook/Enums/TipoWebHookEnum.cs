/*
 * Defines the webhook notice kinds with values 0, 1 and 2; each later member is an alias of one of
 * them and carries the same Description text.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.WebHook.Enums;
#region TipoWebHookEnum
/// <summary>
/// Zero is the default for an unset notice kind.
/// </summary>
public enum TipoWebHookEnum
{
    [Description("Não Informado")]
    NaoInformado = 0,
    [Description("Cobrança")]
    Cobranca = 1,
    [Description("Pagamento")]
    Pagamento = 2,
    /// <summary>
    /// Aliases share a number, so converting 1 back to a name may give any name equal to 1.
    /// </summary>
    [Description("Cobrança")]
    APPCONSULTAR_MENSAGEM = Cobranca,
    [Description("Pagamento")]
    Consulta = Pagamento,
    [Description("Cobrança")]
    ProcessamentoConsultasOnline = Cobranca,
    [Description("Pagamento")]
    CrieQualificar = Pagamento
}
#endregion TipoWebHookEnum
