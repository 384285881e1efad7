/*
 * Shared CNAB240 code tables for payment files: service types, DOC purposes, payment forms, boleto
 * kinds, operation letters and currency markers. Each enum member's value is its numeric code, so
 * casting a member to int gives that code. The static classes hold values that need letters or
 * leading zeros, which an int would lose.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
public enum EnumTipoDeServico
{
    Dividendos = 10,
    Debentures = 15,
    Fornecedores = 20,
    /// <summary>
    /// Tributos and the utility-bill member below share the value 22, so both produce the same
    /// code. Enum.ToString on 22 may return either name.
    /// </summary>
    Tributos = 22,
    /// <summary>
    /// Utility bills (energy, gas, telecom, sanitation) paid to suppliers: the bill-payment service
    /// code, as taxes.
    /// </summary>
    PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes = 22,
    Salarios = 30,
    FundoDeInvestimentos = 40,
    SinistrosDeSeguros = 50,
    DespesasViajanteEmTransito = 60,
    RepresentantesAutorizados = 80,
    Beneficios = 90,
    Diversos = 98
}

public enum EnumFinalidadeDoDoc
{
    CreditoEmConta = 1,
    PagamentoDeAluguelCondominio = 2,
    PagamentoDeDuplicataTitulos = 3,
    PagamentoDeDividendos = 4,
    PagamentoDeMensalidadeEscolar = 5,
    PagamentoDeSalarios = 6,
    PagamentoDeFornecedoresHonorarios = 7,
    OperacoesDeCambioFundos = 8,
    RepasseDeArrecadacaoPagamentoDeTributos = 9,
    DocParaPoupanca = 11,
    DocParaDepositoJudicial = 12,
    PensaoAlimenticia = 13,
    RestiruicaoDeImpostoDeRenda = 14,
    Outros = 99,
    /// <summary>
    /// From 21 upward the tens digit gives the employment link and the units digit the sector. For
    /// example, 41 is Temporario Privado, 43 is Temporario Publico Clt and 45 is Temporario
    /// Militar.
    /// </summary>
    EfetivoPrivado = 21,
    EfetivoPublicoEstatutario = 22,
    EfetivoPublicoClt = 23,
    EfetivoMilitar = 25,
    AutonomoPublicoDesvinculado = 34,
    TemporarioPrivado = 41,
    TemporarioPublicoEstatuario = 42,
    TemporarioPublicoClt = 43,
    TemporarioEPublicoDesvinculado = 44,
    TemporarioMilitar = 45,
    EstagiarioPrivado = 51,
    EstagiarioPublicoDesvinculado = 54,
    AposentadoPrivado = 61,
    AposentadoMilitar = 65,
    AposentadoPublicoInativo = 66,
    PensionistaPrivado = 71,
    PensionistaMilitar = 75,
    PensionistaPublicoInativo = 76,
    ComissionadoEPrivado = 81,
    ComissionadoEPublicoEstatutario = 82,
    ComissionadoEPublicoClt = 83,
    ComissionadoEPublicoDesvinculado = 84,
    ComissionadoEPublicoMilitar = 85,
    ComissionadoEPublicoInativo = 86
}

public enum EnumFormaDePagamento
{
    /// <summary>
    /// No batch header read yet.
    /// </summary>
    NaoDefinida = 0,
    CreditoEmContaCorrenteDoProprioBanco = 1,
    ChequePagamentoAdministrativo = 2,
    TransferenciasOutrosBancos = 3,
    CreditoEmContaPoupanca = 5,
    CreditoEmContaCorrenteDeMesmaTitularidade = 6,
    DocD = 7,
    OrdemDePagamento = 10,
    PagamentoDeContasETributosComCodigoDeBarras = 11,
    PagamentoDeConcessionarias = 13,
    DarfNormal = 16,
    Gps = 17,
    DarfSimples = 18,
    IptuIssOutrosTributosMunicipais = 19,
    Darj = 21,
    Gare = 22,
    Ipva = 25,
    Dpvat = 27,
    LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco = 30,
    LiquidacaoDeTitulosDeOutrosBancos = 31,
    NotaFiscal = 32,
    Fgts = 35,
    TedOutroTitular = 41,
    TedMesmoTitutlar = 43,
    PixTransferencia = 45,
    PixQrCode = 47,
    CartaoSalario = 60,
    GnreETributosComCodigoDeBarras = 91
}
public enum EnumTipoDeBoleto
{
    /// <summary>
    /// NaoDefinido is 0, so it is the value a new field of this type holds before anything is
    /// assigned.
    /// </summary>
    NaoDefinido = 0,
    BoletoBancario = 1,
    BoletoDeArrecadacao = 2
}


/// <summary>
/// CREDITO, CAPTURA and DEBITO are one-letter codes. The members named D, E, G, R and T hold
/// descriptive labels, not codes; D labels the same letter that DEBITO holds.
/// </summary>
public static class TipoDaOperacao
{
    public const string CREDITO = "C";
    public const string CAPTURA = "I";
    public const string DEBITO = "D";
    public const string D = "Lançamento a Débito";
    public const string E = "Extrato para Conciliação";
    public const string G = "Extrato para Gestão de Caixa";
    public const string R = "Arquivo Remessa";
    public const string T = "Arquivo Retorno";
}

public static class TiposMoeda
{
    /// <summary>
    /// Mixes currency names, the numeric codes "009" and "09", and the R$ symbol; use the form the
    /// target field expects.
    /// </summary>
    public const string REAL = "REAL";
    public const string GALTAVEX = "GALTAVEX";
    public const string OUTROS = "009";
    public const string SIGLA_REAL = "R$";
    public const string REAL_09 = "09";
}
