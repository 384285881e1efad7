/*
 * Defines the VAN process kinds: ten distinct values from 0 to 9, plus many alias names that reuse
 * them. Each alias carries the same Description as its target. So whichever name a value resolves
 * to, its Description attribute gives the same label.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi;
#region ProcessoVanEnum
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

    [Description("Redisponibilizar Arq. Download")]
    RedisponibilizarDownload = 6,

    [Description("Retorno de DDA")]
    RetornoDda = 7,

    [Description("Arquivo Baixado do Backup")]
    ArquivoDoBackup = 8,

    [Description("Conciliação")]
    Conciliacao = 9,

    /// <summary>
    /// From here down, aliases add no new values. A switch cannot list an alias and its target as
    /// separate cases, because the compiler rejects duplicate case values.
    /// </summary>
    [Description("Envio de Cobrança")]
    EnvioDeArquivoCobranca = EnvioCobranca,

    [Description("Envio de Pagamento")]
    EnvioDeArquivosPagamentos = EnvioPagamento,

    [Description("Retorno de Cobrança")]
    BaixaArquivoCobranca = RetornoCobranca,

    [Description("Retorno de Pagamento")]
    BaixaArquivosPagamentos = RetornoPagamento,

    [Description("Retorno de Extrato")]
    BaixaArquivoExtrato = RetornoExtrato,

    /// <summary>
    /// Value 5 now has four names: RetornoExtrato, BaixaArquivoExtrato, ConsultaExtratoConta and
    /// DDA.
    /// </summary>
    [Description("Retorno de Extrato")]
    ConsultaExtratoConta = RetornoExtrato,

    [Description("Retorno de DDA")]
    ProcessamentoDDA = RetornoDda,

    [Description("Redisponibilizar Arq. Download")]
    RedisponibilizarDownloadParaBaixar = RedisponibilizarDownload,

    [Description("Arquivo Baixado do Backup")]
    BaixaDeBackup = ArquivoDoBackup,

    /// <summary>
    /// Cobranca and Pagamento map to the return values 2 and 4, not to sending. A check for
    /// Cobranca therefore also matches RetornoCobranca and BaixaArquivoCobranca.
    /// </summary>
    [Description("Retorno de Cobrança")]
    Cobranca = RetornoCobranca,

    [Description("Retorno de Pagamento")]
    Pagamento = RetornoPagamento,

    /// <summary>
    /// The VAN origin list files statement settings under this name; the return run reads them back
    /// as BaixaArquivoExtrato.
    /// </summary>
    [Description("Retorno de Extrato")]
    DDA = RetornoExtrato,

    /// <summary>
    /// These Remessa and Retorno pairs name sending and return explicitly, for example
    /// CobrancaRemessa is 1 and CobrancaRetorno is 2.
    /// </summary>
    [Description("Envio de Cobrança")]
    CobrancaRemessa = EnvioCobranca,

    [Description("Retorno de Cobrança")]
    CobrancaRetorno = RetornoCobranca,

    [Description("Envio de Pagamento")]
    PagamentoRemessa = EnvioPagamento,

    [Description("Retorno de Pagamento")]
    PagamentoRetorno = RetornoPagamento,
}
#endregion ProcessoVanEnum
