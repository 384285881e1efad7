namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Enumeradores;

/// <summary>
/// These codes are compared and written as text, so the leading zero is part of the value. "00" and
/// "0" are different codes.
/// </summary>
public static class BanrisulPag240PixCodigoInstrucaoMovimento
{
    public const string INCLUSAO_DE_REGISTRO_DETALHE_LIBERADO = "00";

    public const string ALTERAÇAO_DA_DATA_DE_PAGAMENTO = "19";

    public const string EXCLUSAO_DO_REGISTRO_DETALHE_INCLUIDO_ANTERIORMENTE = "99";
}

/// <summary>
/// Integer movement types for the Pix segment. The string instruction codes in the class above
/// travel in a separate field.
/// </summary>
public static class BanrisulPag240PixTipoDeMovimento
{
    public const int Inclusao = 0;
    public const int Alteracao = 0;
    public const int Exclusao = 9;
}

/// <summary>
/// The numeric value is the clearing-house code written to the file. 700 and 888 need three digits,
/// so the field must be padded to at least three positions. For example, Pix 9 is written as "009".
/// </summary>
public enum EnumBanrisulPag240PixCamaraCompensacao
{
    Cc = 0,
    Pix = 9,
    TedCip = 18,
    TedStr = 888,
    Doc = 700
}

/// <summary>
/// Banrisul payment-form codes. Most match the generic CNAB240 numbers in EnumFormaDePagamento, but
/// the set is Banrisul's own.
/// </summary>
public enum EnumBanrisulPag240PixFormaDePagamento
{
    CreditoEmContaNoPropriobanco = 1,
    DocTed = 3,
    CreditoEmContaPoupanca = 5,
    OpDisposicao = 10,
    PagamentoDeContasETributosComCodigoDeBarras = 11,
    PagamentoDarfNormalSemBarras = 16,
    TributoGps = 17,
    PagamentoDarfSimplesSemBarras = 18,
    PagamentoComAutenticacao = 20,
    LiquidacaoDeTituloSBanrisul = 30,
    LiquidacaoDeTitulosOutrosBancos = 31,
    PagamentoDeArrecadacoesDiretas = 33,
    TedOutraTitularidade = 41,
    TedMesmaTitularidade = 43,
    PixTransferencia = 45
}

//GUIDE_SEGMENTO_O_PIX_PAG240.pdf
public enum EnumBanrisulPag240PixTipoDeServico
{
    //pag 10 do pdf - Cobrança e Pagamento de Títulos (NOTA FISCAL, DUPLICATAS, PAGAMENTO CLIENTE/CONSUMIDOR, etc.)
    Cobranca = 1,
    //pag 10 do pdf - Pagamento de Dividendos (CONSORCIOS, FUNDOS DE INVESTIMENTO, etc.)
    PagamentoDeDividendos = 10,
    //pag 10 do pdf - Pagamento de Fornecedores (PRODUTOS RURAIS, IMPORTAÇÃO, TARIFAS, COBRANÇA DE BOLETOS DEVIDOS, MULTAS, etc.)
    PagamentoDeFornecedor = 20,
    //pag 10 do pdf - Pagamento de Tributos e Impostos (Tributos c/ código de barras de SEFAZ, PREFEITURAS, SABESP, COPASA, etc.)
    PagamentoDeTributosEImposto = 22 ,
    //pag 10 do pdf - Pagamento de Salários (SALÁRIOS, SAQUE FGTS, PENSÃO ALIMENTÍCIA, COMISSÃO/RESCISÃO/13 SALÁRIO, BOLSA, etc.)
    PagamentoDeSalarios = 30,
    //pag 10 do pdf - Pagamento de Honorários (Pagamento de honorários, pró-labores, consultorias, gratificações, etc.)
    PagamentoDeHonorarios = 32,
    //pag 10 do pdf - Pagamento de Bolsa Auxílio (BOLSA DE ESTUDO/AUXÍLIO/INCENTIVO/PESQUISA, INTERCÂMBIO, RESIDÊNCIA MÉDICA, etc.)    
    PagamentoDeBolsaAuxilio = 33,
    //pag 10 do pdf - Pagamento de Prêmios (SORTEIOS, PROMOÇÕES, PREMIAÇÕES, LICITAÇÕES, etc.)    
    PagamentoDePrendas = 34,
    //pag 10 do pdf -Pagamento de Sinistro (AUTOMÓVEL, COBRANÇA DE SEGURO, INDENIZAÇÃO, etc.)
    PagamentoDeSinistro = 50,
    //pag 10 do pdf - Pagamento de Despesas de Viajante e Trânsito - AGÊNCIAS DE TURISMO E VIAGEM/HOTÉIS/PARQUES/EVENTOS, etc.
    PagamentoDespesasViajanteETransito = 60,
    //pag 10 do pdf - Pagamento Autorizado -  RECARGA DE CELULAR, RECARGA DE CARTÃO TRANSPORTE, PEDÁGIO, ESTACIONAMENTO DE VEÍCULOS, etc.
    PagamentoAutorizado = 70,
    //pag 10 do pdf -  Pagamento Credenciado (PAGAMENTO DE REEMBOLSO A MÉDICO, AUX. GESTAO E ADM, PAG. A TAXI, etc.)
    PagamentoCredenciado = 75,
    //pag 10 do pdf - Pagamento de Remuneração (Pagamento de Comissões, Nota de Debito nao informada em Codigo de Barras, etc.)
    PagamentoRemuneracao = 77,
    //pag 10 do pdf - SEM INFORMAÇÃO - Pagamento de Representante (PARA REPRESENTANTES DA ÁREA COMERCIAL, etc.)
    PagamentoDeRepresentante = 80,
    /// <summary>
    /// Service type 90, used for INSS payments without a barcode.
    /// </summary>
    PagamentoDeInssSemBarras = 90,
    //Pag 11 do pdf - SEM INFORMAÇÃO - Pagamentos Diversos (VARIAS F., DIREITOS AUTORAIS, PAGAMENTO ALUGUEL, etc.)
    PagamentoDiversos = 98
}
