using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi;
#region ProcessoVanEnum
/// <summary>
/// Kind of exchange with a transfer network. Values are explicit, so stored numbers stay stable if
/// members are reordered or inserted.
/// </summary>
public enum ProcessoVanEnum
{
    [Description("Não Informado")]
    NaoInformado = 0,

    [Description("Envio de Cobrança")]
    EnvioCobranca = 1,

    [Description("Retorno de Cobrança")]
    RetornoCobranca = 2,

    [Description("Envio de Pagamento")]
    EnvioPagamento = 3,

    [Description("Retorno de Pagamento")]
    RetornoPagamento = 4,

    [Description("Retorno de Extrato")]
    RetornoExtrato = 5,

    /// <summary>
    /// Asks the network to offer an already downloaded file again.
    /// </summary>
    [Description("Redisponibilizar Arq. Download")]
    RedisponibilizarDownload = 6,

    [Description("Retorno de DDA")]
    RetornoDda = 7,

    [Description("Arquivo Baixado do Backup")]
    ArquivoDoBackup = 8,
}
#endregion ProcessoVanEnum
