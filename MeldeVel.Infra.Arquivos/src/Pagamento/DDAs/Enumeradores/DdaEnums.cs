namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores;

/// <summary>
/// NaoVinculado is 0, so a status never set reads as not linked.
/// </summary>
public enum EnumDdaTipoStatus
{
    /// <summary>
    /// Boleto não encontrado na base de dados do beneficiário
    /// </summary>
    NaoVinculado = 0,

    /// <summary>
    /// Boleto exibido
    /// </summary>
    Vinculado = 1,

    /// <summary>
    /// Boleto cancelado
    /// </summary>
    Cancelado = 2,
    EmAberto = NaoVinculado
}

/// <summary>
/// Discount codes 0 to 8. 7 cancels a discount instead of describing one.
/// </summary>
public enum EnumDdaCodigoDescontoGenerico
{
    /// <summary>
    /// 1 - Valor Fixo Até a Data Informada
    /// </summary>
    ValorFixoAteData = 1,

    /// <summary>
    /// 2 - Percentual Até a Data Informada
    /// </summary>
    PercentualAteData = 2,

    /// <summary>
    /// 3 - Valor por Antecipação (dia corrido)
    /// </summary>
    ValorPorAntecipacaoDiaCorrido = 3,

    /// <summary>
    /// 4 - Valor por Antecipação (dia útil)
    /// </summary>
    ValorPorAntecipacaoDiaUtil = 4,

    /// <summary>
    /// 5 - Percentual sobre o Valor Nominal (dia corrido)
    /// </summary>
    PercentualSobreValorNominalDiaCorrido = 5,

    /// <summary>
    /// 6 - Percentual sobre o Valor Nominal (dia útil)
    /// </summary>
    PercentualSobreValorNominalDiaUtil = 6,

    /// <summary>
    /// 7 - Cancelamento do Desconto
    /// </summary>
    CancelamentoDesconto = 7,
    /// <summary>
    /// 8 - Desconto de complemento do título, se pago até a data limite
    /// </summary>
    AvalidoDescontoDeComplementoDoTituloSeFoPagoAntesDaDataHoraAteADataLimite = 8,
    /// <summary>
    /// 0 - Sem desconto: the code a file carries for a tier with no discount
    /// </summary>
    NaoConcederDesconto = 0,
    ValorDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite = ValorFixoAteData,
    PercentualDoDescontoQueSeraConcedidoSeFacoAntesDaDataLimite = PercentualAteData,
    DescontoPorAntecipacaoValorFixoQueSeraConcedidoSeFacoAntesDaDataLimite = ValorPorAntecipacaoDiaCorrido,
    DescontoPorAntecipacaoPercentualQueSeraConcedidoSeFacoAntesDaDataLimite = PercentualSobreValorNominalDiaCorrido
}

/// <summary>
/// Interest codes start at 1. A zero value is not a defined member.
/// </summary>
public enum EnumDdaCodigoJuroMoraGenerico
{
    /// <summary>
    /// ValorAoDia
    /// </summary>
    ValorAoDia = 1,

    /// <summary>
    /// PercentualAoDia
    /// </summary>
    PercentualAoDia = 2,

    /// <summary>
    /// Percentual por Mês
    /// </summary>
    PercentualMes = 3,

    /// <summary>
    /// Percentual ao Ano
    /// </summary>
    PercentualAno = 4,

    /// <summary>
    /// 5 - Isento
    /// </summary>
    Isento = 5,
    /// <summary>
    /// 6 - Valor por Mês
    /// </summary>
    ValorMoraMensal = 6,
    /// <summary>
    /// 7 - Conforme combinado com o cedente
    /// </summary>
    CobrarJurosDeMoraConformeCombinadoVerbalmenteComCedente = 7,
    ValorMoraDiaria = ValorAoDia,
    ValorDiarioDeJurosDeMoraQueSeraCobradoAposADataLimite = ValorAoDia,
    TaxaMoraAoDia = PercentualAoDia,
    TaxaMoraAoMes = PercentualMes,
    ValorMensalJurosDeMoraQueSeraCobradoDesdeADataVencimentoAtePagamento = ValorMoraMensal,
    IsencaoDeJurosDeMora = Isento
}

/// <summary>
/// 0 is the default and means no fine type was given.
/// </summary>
public enum EnumDdaCodigoMultaGenerico
{
    /// <summary>
    /// Valor abaixo não definido
    /// </summary>
    IndicaValorNaoDefinido = 0,

    /// <summary>
    /// Valor fixo
    /// </summary>
    IndicaValorFixo = 1,

    /// <summary>
    /// Percentual
    /// </summary>
    IndicaPercentual = 2,
    ValorFixoMultaQueSeraCobradoSeOTituloEPagoAposVencimento = IndicaValorFixo,
    VetadoMultaDePagamentoEmAtrasoNaoSeraCobradaMultaSeOTituloEPagoAposVencimento = IndicaValorNaoDefinido
}

/// <summary>
/// Values 6 and 7 are not used, so the codes jump from 5 to 8.
/// </summary>
public enum EnumDdaCodigoProtestoGenerico
{
    /// <summary>
    /// Protestar Dias Corridos
    /// </summary>
    ProtestarDiasCorridos = 1,

    /// <summary>
    /// Conforme Dias Úteis
    /// </summary>
    PeotestarDiaUtil = 2,

    /// <summary>
    /// Não Protestar
    /// </summary>
    NaoProtestar = 3,

    /// <summary>
    /// Protestar Fim Filamentar Do Dia Util
    /// </summary>
    ProtestarFimFilamentarDiaUtil = 4,

    /// <summary>
    /// Protestar Fim Filamentar do Dia Corrido
    /// </summary>
    ProtestarFimFilamentarDiaCorrido = 5,

    /// <summary>
    /// Negativar Sem Protesto
    /// </summary>
    NegativacaoSemProtesto = 8,

    /// <summary>
    /// Cancelar Protesto Automatico
    /// </summary>
    CancelamentoProtestoAutomatico = 9
}

public enum EnumDdaModalidadeCarteiraGenerico
{
    /// <summary>
    /// Cobrança Simples
    /// </summary>
    CobrancaSimples = 1,

    /// <summary>
    /// Cobrança Vinculada
    /// </summary>
    CobrancaVinculada = 2,

    /// <summary>
    /// Cobrança Caucionada
    /// </summary>
    CobrancaCaucionada = 3,

    /// <summary>
    /// Cobrança Descontada
    /// </summary>
    CobrancaDdescontada = 4,

    /// <summary>
    /// Cobrança Vendor
    /// </summary>
    CobrancaVendor = 5
}
