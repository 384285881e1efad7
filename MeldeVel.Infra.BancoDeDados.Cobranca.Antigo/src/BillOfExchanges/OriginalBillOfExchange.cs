/*
 * Enumerations that classify bills of exchange by source document, issuer, mode, status and
 * discount code. Each member has an explicit number.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    /// <summary>
    /// These numbers are compared with Process.DocType in the nota fiscal query, for example 13 for
    /// Invoice. They are not in ascending order.
    /// </summary>
    public enum BoeDocTypeEnum
    {
        None = 0,
        Invoice = 13,
        Boe = 182,
        DownPayments = 203,
        ManualAccountingRelease = 30,
    }

    public enum BoeGeneratedbyEnum
    {
        Undefined = 0,
        Bank = 1,
        Company = 2,
        Carrier = 3,
    }

    public enum BoeModeEnum
    {
        None = 0,
        Normal = 1,
        Discounting = 2,
        Linked = 3,
        Warranty = 4,
        NotChanged = 5,
        DebitAutomatic = 6
    }

    /// <summary>
    /// Values run from 0 to 16 without gaps.
    /// </summary>
    public enum BoeStatusEnum
    {
        None = 0,
        Generated = 1,
        Remittance = 2,
        Confirmed = 3,
        Downloaded = 4,
        Canceled = 5,
        Rejected = 6,
        Discounting = 7,
        DiscountDown = 8,
        DiscountDebit = 9,
        NotChanged = 10,
        LowOnRegistry = 11,
        AwaitingCancellation = 12,
        DespesaCartorio = 13,
        BaixaNoCartao = 14,
        AguardandoAlteracaoVencimento = 15,
        Open = 16
    }

    /// <summary>
    /// There is no zero member, so a default value of 0 matches no named code.
    /// </summary>
    public enum CodigoDescontoEnum
    {
        ValorFixoAteDataInformada = 1,
        PercentualAteDataInformada = 2,
        ValorPorAntecipacaoDiaCorrido = 3,
        ValorPorAntecipacaoDiaUtil = 4,
        PercentualSobreValorNominalDiaCorrido = 5,
        PercentualSobreValorNominalDiaUtil = 6,
        CancelamentoDeDesconto = 7
    }
}
