/*
 * Defines the codes that card reconciliation uses for ledger account origins, receipt numbering,
 * movement status and type, receipt actions, manual reconciliation and receipt identifiers. Many
 * enums give one number several names; an alias adds no new value, so code cannot tell the names
 * apart once it holds the number, and converting such a value to text yields only one of its
 * names. Description attributes attach Portuguese display text to members; some aliases carry
 * their own copy of it and some carry none.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Enums;

/// <summary>
/// Define de onde provém a conta contábil do cartão.
/// </summary>
public enum OrigemContaContabilCartaoEnum
{
    /// <summary>
    /// Nenhuma means no source is set for the ledger account.
    /// </summary>
    Nenhuma = 0,
    /// <summary>
    /// Values 1 to 3 name the places the account can come from; any other int cast to this type
    /// matches no member.
    /// </summary>
    Contrato = 1,
    Produto = 2,
    Empresa = 3
}

/// <summary>
/// A origem do número do comprovante pode ser a padrão do sistema ou do campo de usuário do CR
/// </summary>
public enum OrigemNumeroDoComprovanteEnum
{
    [Description("Padrão")]
    Padrao = 0,

    [Description("Campo de Usuário do CR")]
    CampoDeUsuarioDoCr = 1,
    /// <summary>
    /// Alias of CampoDeUsuarioDoCr (value 1) with no Description of its own, so an attribute lookup
    /// made through this member name finds nothing.
    /// </summary>
    NumeroComprovanteCartao = CampoDeUsuarioDoCr
}

/// <summary>
/// Status of an imported movement; values are stored, so keep the numbers fixed.
/// </summary>
public enum StatusDoMovimentoDeCartaoEnum
{
    Aberto = 0,
    Aprovado = 1,
    Processado = 2,
    /// <summary>
    /// EmAberto and Novo share 0 with Aberto, and Conciliado shares 2 with Processado, so a switch
    /// cannot hold case labels for both Aberto and Novo, because duplicate case values do not
    /// compile.
    /// </summary>
    EmAberto = Aberto,
    Novo = Aberto,
    Conciliado = Processado,
    /// <summary>
    /// Explicit numbers continue from 3, so the aliases above do not shift these values.
    /// </summary>
    ExtratoAdquirente = 3,
    VencimentoProgramado = 4,
    VendaCapturada = 5,
    ConciliadoManual = 6
}

/// <summary>
/// Action to take on a card receipt; Nenhuma means no action.
/// </summary>
public enum TipoAcaoDeComprovanteDeCartaoEnum
{
    Nenhuma = 0,
    ReconhecerVenda = 1,
    ReconhecerPagamento = 2,
    ReconhecerCancelamento = 3,
    ProcessarAjustes = 4,
    /// <summary>
    /// Venda, Pagamento and Cancelamento equal values 1 to 3; ProcessarAjustes (4) has no short
    /// alias.
    /// </summary>
    Venda = ReconhecerVenda,
    Pagamento = ReconhecerPagamento,
    Cancelamento = ReconhecerCancelamento
}

public enum TipoDeConciliacaoManualEnum
{
    [Description("Nenhum")]
    Nenhum = 0,

    [Description("Conciliar")]
    Conciliar = 1,

    [Description("Gerar LCMs")]
    GerarLcm = 2,
    /// <summary>
    /// ConciliarArquivo equals Conciliar (1) and repeats its Description, so either name gives
    /// "Conciliar"; Cancelar then takes the next free number, 3.
    /// </summary>
    [Description("Conciliar")]
    ConciliarArquivo = Conciliar,
    [Description("Cancelar")]
    Cancelar = 3
}

/// <summary>
/// Kinds of ledger account a contract or product can supply; the numbers are persisted.
/// </summary>
public enum TipoDeContaContabilEnum
{
    /// <summary>
    /// Numbering starts at 0 with no "none" member, so an unset or default value of this type reads
    /// as ContaContabilProvisao.
    /// </summary>
    ContaContabilProvisao = 0,
    ContaContabilBanco = 1,
    ContaContabilComissao = 2,
    ContaContabilAntecipacao = 3,
    ContaContabilCancelamento = 4,
    ContaContabilAjusteDebito = 5,
    ContaContabilAjusteCredito = 6,
    ContaContabilAjusteAluguel = 7,
    ContaContabilAjusteAluguelCredito = 8
}

/// <summary>
/// Which field identifies a receipt when matching; Nenhum means none is set.
/// </summary>
public enum TipoDeIdentificadorDeComprovanteEnum
{
    Nenhum = 0,
    NumeroDocumentoNsu = 1,
    NumeroDaAutorizacao = 2,
    NumeroDoTid = 3,
    NumeroCartao = 4
}

/// <summary>
/// Numbering starts at 1, so a 0 value matches no movement type.
/// </summary>
public enum TipoDeMovimentoCartaoEnum
{
    [Description("Venda a Crédito")]
    VendaCredito = 1,

    [Description("Reagendamento")]
    Reagendamento = 2,

    [Description("Ajuste a Crédito")]
    AjusteCredito = 3,

    [Description("Ajuste a Débito")]
    AjusteDebito = 4,

    [Description("Ajuste de Aluguel")]
    AjusteAluguel = 5,

    [Description("Cancelamento")]
    Cancelamento = 6,

    [Description("Charge Back")]
    ChargeBack = 7,

    [Description("Antecipação")]
    Antecipacao = 8,

    [Description("Liquidacao Crédito")]
    LiquidacaoCredito = 9,

    [Description("Liquidacao Débito")]
    LiquidacaoDebito = 10,

    [Description("Venda Débito")]
    VendaDebito = 11,

    [Description("Ajuste Aluguel a Crédito")]
    AjusteAluguelCredito = 12,

    [Description("Charge Back Crédito")]
    ChargeBackCredito = 13,

    [Description("Cancelamento Parcial")]
    CancelamentoParcial = 14,

    [Description("Negociação Crédito")]
    NegociacaoCredito = 15,

    [Description("Liquidação Negociação Crédito")]
    LiquidacaoNegociacaoCredito = 16,

    [Description("Charge Back Visa")]
    ChargeBackVisa = 17,

    [Description("Plano de Recuperação de Preço")]
    PlanoDeRecuperacaoDePreco = 18,

    [Description("Cancelamento de Pagamento Parcelado")]
    CancelamentoPagamentoParcelado = 19,

    /// <summary>
    /// From here on, aliases map other spellings onto existing codes, such as TaxaDeEquipamento =
    /// 5, the value of AjusteAluguel. Each repeats its target's Description, so looking up the text
    /// by either member name gives the same words.
    /// </summary>
    [Description("Ajuste de Aluguel")]
    TaxaDeEquipamento = AjusteAluguel,

    [Description("Ajuste Aluguel a Crédito")]
    EstornoTaxaEquipamento = AjusteAluguelCredito,
    [Description("Cancelamento")]
    CANCELAMENTO = Cancelamento,
    [Description("Charge Back")]
    CHARGEBACK = ChargeBack,
    [Description("Charge Back")]
    Chargeback = ChargeBack,
    [Description("Venda a Crédito")]
    VENDA = VendaCredito,
    [Description("Venda a Crédito")]
    Venda = VendaCredito,
    [Description("Ajuste a Crédito")]
    AjustePositivo = AjusteCredito,
    [Description("Ajuste a Débito")]
    AjusteNegativo = AjusteDebito,
    /// <summary>
    /// New codes resume at 20 with explicit numbers, so the aliases between them take no number of
    /// their own.
    /// </summary>
    [Description("Tarifa")]
    Tarifa = 20,
    [Description("Rotativo de Crédito")]
    RotativoDeCredito = 21,
    [Description("Pagamento")]
    Pagamento = 22,
    [Description("Estorno")]
    Estorno = 23,
    [Description("Estorno TQ")]
    EstornoTQ = 24,
    [Description("Liquidação de Rotativo de Crédito")]
    LiquidacaoDeRotativoDeCredito = 25,
    [Description("Originação")]
    Originacao = 26,
    [Description("Ajuste de Lançamento Futuro")]
    AjusteLancamentoFuturo = 27,
    [Description("Tarifa de Originação")]
    TarifaOriginacao = 28,
    [Description("Ajuste")]
    Ajuste = 29,
    [Description("Ajuste Manual de Cancelamento")]
    AjusteManualDeCancelamento = 30,
    [Description("Venda Cancelada")]
    VendaCancelada = 31,
    [Description("Venda Cancelada Ajuste")]
    VendaCanceladaAjuste = 32,
    [Description("Ajuste a Receber")]
    AjusteARecebera = 33,
    /// <summary>
    /// AjusteARecebere is the same code 33 as AjusteARecebera.
    /// </summary>
    [Description("Ajuste a Receber")]
    AjusteARecebere = AjusteARecebera,
    [Description("Rejeição de Compra")]
    Rejeicao_de_Compra = 34,
    [Description("Ajuste de Conta Corrente")]
    AjustedeCtaCorrente = 35,
    [Description("Tarifa do Consolidador")]
    TarifaConsolidador = 36,
    [Description("Tarifa de Recebíveis")]
    TarifaRecebiveis = 37,
    [Description("Contestação")]
    Contestacao = 38,
    [Description("Pré-Arbitragem")]
    PreArbitragem = 39,
    [Description("Outros Cancelados/Rejeitados")]
    OutrosCanceladosRejeitados = 40,
    [Description("Saque")]
    SAQUE = 41,
    [Description("Cancelamento C3")]
    CancelamentoC3 = 42,
    [Description("Cancelamento Automático")]
    Cancelamento_Automatico = 43,
    [Description("Compensação de Tarifa de Charge Back")]
    COMPENSACAO_DE_TARIFA_DE_CHARGEBACK = 44,
    [Description("Sucesso")]
    SUCESSO = 45,
    /// <summary>
    /// Desconto (46) and Parcelamento (47) have no Description, so a lookup of display text for
    /// them finds none.
    /// </summary>
    Desconto = 46,
    Parcelamento = 47,
    /// <summary>
    /// TARIFA is an alias of Tarifa (20) and adds no new code after Parcelamento.
    /// </summary>
    [Description("Tarifa")]
    TARIFA = Tarifa
}
