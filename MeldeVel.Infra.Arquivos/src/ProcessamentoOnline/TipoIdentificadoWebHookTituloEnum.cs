/*
 * Lists the ways a webhook can identify a title, with values 0 to 3. The last two members are
 * alias names that reuse values 1 and 3.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline;
#region TipoIdentificadoWebHookTituloEnum
public enum TipoIdentificadoWebHookTituloEnum
{
    [Description("Não informado")]
    NaoInformado = 0,

    [Description("Número de Controle")]
    NumeroDeControle = 1,

    [Description("Nosso Número")]
    NossoNumero = 2,

    [Description("Identificador TxId")]
    IdentificadorTxId = 3,
    /// <summary>
    /// Aliases share their target's number, so a comparison treats both as equal. Enum.ToString on
    /// value 1 may return either name.
    /// </summary>
    [Description("Número de Controle")]
    NumeroControle = NumeroDeControle,
    [Description("Identificador TxId")]
    TxIdPix = IdentificadorTxId
}
#endregion TipoIdentificadoWebHookTituloEnum
