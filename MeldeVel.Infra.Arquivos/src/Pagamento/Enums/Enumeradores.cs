using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.Enums;

/// <summary>
/// Account types. Individual variants are 0 to 2 and joint variants are 3 to 5, in the same order,
/// so joint equals individual plus 3.
/// </summary>
public enum EnumTiposDeContaGenerico
{
    /// <summary>
    /// Conta Corrente Individual Padrão
    /// </summary>
    ContaCorrenteIndividual = 0,

    /// <summary>
    /// Conta Poupança Individual Padrão
    /// </summary>
    ContaPoupancaIndividual = 1,

    /// <summary>
    /// Depósito Judicial / Deposito em Consignaçãoo Individual
    /// </summary>
    ContaDepositoJudicialDepositoEmConsignacaoIndividual = 2,

    /// <summary>
    /// Conta Corrente Conjunta Padrão
    /// </summary>
    ContaCorrenteConjunta = 3,

    /// <summary>
    /// Conta Poupança Conjunta Padrão
    /// </summary>
    ContaPoupancaConjunta = 4,

    /// <summary>
    /// Depósito Judicial / Deposito em Consignaçãoo Conjunta
    /// </summary>
    ContaDepositoJudicialDepositoEmConsignacaoConjunta = 5
}

/// <summary>
/// Boleto segment codes. 8 is not defined, and 9 is reserved for the bank.
/// </summary>
public enum EnumSegmentoDeBoletoGenerico
{
    /// <summary>
    /// Prefeituras
    /// </summary>
    Prefeituras = 1,

    /// <summary>
    /// Saneamento
    /// </summary>
    Saneamento = 2,

    /// <summary>
    /// Energia Elétrica e Gás
    /// </summary>
    EnergiaEletricaEGas = 3,

    /// <summary>
    /// Telecomunicações
    /// </summary>
    Telecomunicacoes = 4,

    /// <summary>
    /// Órgãos Governamentais
    /// </summary>
    OrgaosGovernamentais = 5,

    /// <summary>
    /// Carnes e assemelhados ou demais empresas... e
    /// </summary>
    CarnesEAssemelhadosOuDeemais = 6,

    /// <summary>
    /// Multas de trânsito
    /// </summary>
    MultasDeTransito = 7,

    /// <summary>
    /// Uso exclusivo do banco
    /// </summary>
    UsoExclusivoDoBanco = 9
}

/// <summary>
/// Generic movement codes from 0 to 9. Some members describe an inscription kind rather than a
/// movement.
/// </summary>
public enum EnumMovimentosGenerico
{
    /// <summary>
    /// Inclusão de Pagamento
    /// </summary>
    InclusaoDePagamento = 0,

    /// <summary>
    /// Cpf
    /// </summary>
    Cpf = 1,

    /// <summary>
    /// Cnpj Completo
    /// </summary>
    CnpjCompleto = 2,

    /// <summary>
    /// Cnpj Raiz
    /// </summary>
    CnpjRaiz = 3,

    /// <summary>
    /// Inclusão de Holerite
    /// </summary>
    InclusaoDeHolerite = 4,

    /// <summary>
    /// Alteração de Holerite
    /// </summary>
    AlteracaoDeHolerite = 5,

    /// <summary>
    /// Alteração do Valor do Pagamento
    /// </summary>
    AlteracaoDoValor = 6,

    /// <summary>
    /// Alteração da Data do Pagamento
    /// </summary>
    AlteracaoDaData = 7,

    /// <summary>
    /// Exclusão de Holerite
    /// </summary>
    ExclusaoDeHolerite = 8,

    /// <summary>
    /// Exclusão do Pagamento
    /// </summary>
    ExclusaoDoPagamento = 9
}

/// <summary>
/// Inclusion, alteration and exclusion map to 0, 5 and 9.
/// </summary>
public enum EnumTiposDeMovimentoGenerico
{
    /// <summary>
    /// Inclusão
    /// </summary>
    Inclusao = 0,

    /// <summary>
    /// Alteração
    /// </summary>
    Alteracao = 5,

    /// <summary>
    /// Exclusão
    /// </summary>
    Exclusao = 9,
    Incluir = Inclusao,
    Alterar = Alteracao
}

/// <summary>
/// Inclusion is -1, so a zero-initialized value reads as AutorizaAgendamento, not as an inclusion.
/// </summary>
public enum EnumCodigosDoMovimentoGenerico
{
    /// <summary>
    /// Inclusão de Pagamento
    /// </summary>
    InclusaoDePagamento = -1,

    /// <summary>
    /// Autorizar Agendamento
    /// </summary>
    AutorizaAgendamento = 0,

    //Desautorizar Agendamento
    DesautorizaAgendamento = 1,

    //ReAutorizar Agendamento
    ReAutorizarAgendamento = 2,

    //Inclusão de Pagamento Pendente
    InclusaoDePagamentoPendente = 3,

    // Exclusão de Pagamento
    ExclusaoDePagamento = 4,
    //Cancelar / Consultar
    CancelarConsultar = 5,
    Incluir = InclusaoDePagamento
}

/// <summary>
/// Generic modalities from 0 to 29 are internal numbering. The Pix members (45 to 48) and judicial
/// deposits (71, 72) use their own numbers.
/// </summary>
public enum EnumModalidadesDePagamentoGenerico
{
    /// <summary>
    /// Crédito em Conta Corrente
    /// </summary>
    CreditoEmContaCorrente = 0,

    /// <summary>
    /// Crédito em Conta Poupança
    /// </summary>
    CreditoEmContaPoupanca = 1,

    /// <summary>
    /// Cheque de Ordem de Pagamento de Emissão do Banco
    /// </summary>
    ChequeDeOrdemDePagamento = 2,

    /// <summary>
    /// DOC
    /// </summary>
    DocCompe = 3,

    /// <summary>
    /// Ted
    /// </summary>
    TedCip = 4,

    /// <summary>
    /// TedStr
    /// </summary>
    TedStr = 5,

    /// <summary>
    /// Títulos de Banco do Beneficiário
    /// </summary>
    TituloBancarioProprioBanco = 6,

    /// <summary>
    /// Títulos de Outros Bancos e Títulos Eletrônicos (DDA/Bradesco SMS) de Seguradoras
    /// </summary>
    TituloBancarioTerceiros = 7,

    /// <summary>
    /// Títulos de Outros Bancos - antigo
    /// </summary>
    Dda = 8,

    /// <summary>
    /// GPS
    /// </summary>
    Gps = 9,

    /// <summary>
    /// DARF Normal
    /// </summary>
    DarfNormal = 10,

    /// <summary>
    /// DARF Sumples
    /// </summary>
    DarfSimples = 11,

    /// <summary>
    /// DARE - ICMS SP
    /// </summary>
    DareIcmsSp = 12,

    /// <summary>
    /// Tributos com código de barras
    /// </summary>
    TributosComCodigoDeBarras = 13,

    /// <summary>
    /// Cheque Pagamento Administrativo
    /// </summary>
    ChequePagamentoAdministrativo = 14,

    /// <summary>
    /// Ordem de Pagamento a Disposição
    /// </summary>
    OrdemDePagamentoADisposição = 15,

    /// <summary>
    /// /Ordem de Pamento de Acerto
    /// </summary>
    OrdemDePagamentoDeAcerto = 16,

    /// <summary>
    /// Pagamento de Concessionárias, Prefeituras, DPVAT, DARJ, etc.
    /// </summary>
    PagamentoDeConcessionarias = 17,

    /// <summary>
    /// IPTU, ISS e outros tributos Municipais
    /// </summary>
    IptuIssOutrosTributosMunicipais = 18,

    /// <summary>
    /// DARJ
    /// </summary>
    Darj = 19,

    /// <summary>
    /// GARE
    /// </summary>
    Gare = 20,

    /// <summary>
    /// IPVA
    /// </summary>
    Ipva = 21,

    /// <summary>
    /// DPVAT
    /// </summary>
    Dpvat = 22,

    /// <summary>
    /// Nota Fiscal/Fatura
    /// </summary>
    NotaFiscal = 23,

    /// <summary>
    /// FGTS
    /// </summary>
    Fgts = 24,

    /// <summary>
    /// Cartão Salário
    /// </summary>
    CartaoSalario = 25,

    /// <summary>
    /// Pagamento de tributos sem código de barras ou FGTS
    /// </summary>
    PagamentoDeTributosSemCodigoDeBarrasEFgts = 26,

    /// <summary>
    /// ISPB
    /// </summary>
    Ispb = 27,

    /// <summary>
    /// GNRE
    /// </summary>
    Gnre = 28,

    /// <summary>
    /// Crédito em conta de mesma titularidade em Real Time.
    /// </summary>
    CreditoEmContaRealTime = 29,

    /// <summary>
    /// PIX
    /// </summary>
    PixTransferenciaProprioBanco = 45,

    /// <summary>
    /// Pix transfer to an account at another bank.
    /// </summary>
    PixTransferenciaOutroBanco = 46,

    /// <summary>
    /// Pix paid by QR code at the bank itself. 47 matches PixQrCode in EnumFormaDePagamento.
    /// </summary>
    PixQrCodeProprioBanco = 47,

    /// <summary>
    /// Pix paid by QR code at another bank.
    /// </summary>
    PixQrCodeOutroBanco = 48,

    /// <summary>
    /// Depósito Judicial em Conta Corrente
    /// </summary>
    DepositoJudicialEmContaCorrente = 71,

    /// <summary>
    /// Depósito Judicial em Poupança
    /// </summary>
    DepositoJudicialEmPoupanca = 72,

    /// <summary>
    /// Names the calling code uses for the modalities above.
    /// </summary>
    TEDOutraTitularidadeParaCliente = TedCip,
    CreditoEmContaCorrenteOuPoupanca = CreditoEmContaCorrente,
    CimRealTime = CreditoEmContaRealTime,
    DocTed = DocCompe,
    OrdemDePagamento = OrdemDePagamentoADisposição,
    LiquidacaoTitulosProprioBanco = TituloBancarioProprioBanco,
    TituloOutroBanco = TituloBancarioTerceiros,
    DepositoJudicialContaCorrente = DepositoJudicialEmContaCorrente,
    DepositoJudicialContaPoupanca = DepositoJudicialEmPoupanca,
    PagamentoConcessionaria = PagamentoDeConcessionarias,
    PagamentoDeTributosMunicipais = IptuIssOutrosTributosMunicipais,
    FGTS_GFIP = Fgts,
    GNRE = Gnre,
    GPS = Gps,
    GareItCmdDr = Gare,
    PagTributoComBarcode = TributosComCodigoDeBarras,
    PagamentoDeContasOuTributos = TributosComCodigoDeBarras,
    DebitoAutomatico = TributosComCodigoDeBarras,
    PixTransferenciaModalidadeCredotroxBb = PixTransferenciaProprioBanco,
    PixTransferenciaModalidadeCreditoOutrasInstituicoesCip = PixTransferenciaOutroBanco,
    PixQrCodeModalidadeCreditoBcoBrasil = PixQrCodeProprioBanco,
    PixQrCodeModalidadeCreditoOutrasInstituicoesCip = PixQrCodeOutroBanco
}

/// <summary>
/// Document types from 0 to 4. 0 covers both invoice and bill.
/// </summary>
public enum EnumTiposDeDocumentoGenerico
{
    /// <summary>
    /// Nota Fiscal / Fatura - NF/DF
    /// </summary>
    NotaFiscalFatura = 0,

    /// <summary>
    /// Fatura - DF
    /// </summary>
    Fatura = 1,

    /// <summary>
    /// Nota Fiscal - NF
    /// </summary>
    NotaFiscal = 2,

    /// <summary>
    /// Duplicata
    /// </summary>
    Duplicata = 3,

    /// <summary>
    /// Outros
    /// </summary>
    Outros = 4,
    /// <summary>
    /// Sequência de documento
    /// </summary>
    SequenciaDeDocumento = 5,
    /// <summary>
    /// Tributo sem código de barras
    /// </summary>
    TributoSemCodigoBarras = 6
}

/// <summary>
/// Leading zeros are plain decimal in C#, so 010 equals 10. Any zero padding in the file comes from
/// formatting, not from the literal.
/// </summary>
public enum EnumIdentificacaoDoLancamentoGenerico
{
    /// <summary>
    /// Pagamento Salário
    /// </summary>
    PagtoSalario = 000,

    /// <summary>
    /// Pagamento de Férias
    /// </summary>
    PagtoFerias = 001,

    /// <summary>
    /// Pagamento de 13º Salário
    /// </summary>
    Pagto13Salario = 002,

    /// <summary>
    /// Pagamento de Bônus
    /// </summary>
    PagtoBonus = 003,

    /// <summary>
    /// Pagamento de Comissões
    /// </summary>
    PagtoComissoes = 004,

    /// <summary>
    /// Pagamento de Abono Salarial
    /// </summary>
    PagtoAdiantSalarial = 005,

    /// <summary>
    /// Pagamento de Rescisão Contratual
    /// </summary>
    PagtoRescisContratual = 006,

    /// <summary>
    /// Pagamento de Vale Transporte
    /// </summary>
    PagtoValeTransporte = 007,

    /// <summary>
    /// Pagamento Auxilio Alimentação
    /// </summary>
    PagtoAuxilioAliment = 008,

    /// <summary>
    /// Pagamento Pensão Alimentícia
    /// </summary>
    PagtoPensaoAlimenticia = 009,

    /// <summary>
    /// Internship grant payment.
    /// </summary>
    PagtoBolsaEstagio = 010,

    /// <summary>
    /// Aid grant payment.
    /// </summary>
    PagtoBolsaAuxilio = 011,

    /// <summary>
    /// Payment to a checking account.
    /// </summary>
    PagtoEmContaCorrente = 012,

    /// <summary>
    /// Remuneration payment.
    /// </summary>
    PagtoRemuneracao = 013
}

/// <summary>
/// Generic payment types from 0 to 11. These do not match the CNAB240 service-type numbers in
/// EnumTipoDeServico (10, 15, 20, and so on).
/// </summary>
public enum EnumTipoDePagamentoGenerico
{
    /// <summary>
    /// Dividendo
    /// </summary>
    Dividendos = 000,

    /// <summary>
    /// Debêntures
    /// </summary>
    Debêntures = 001,

    /// <summary>
    /// Fornecedores
    /// </summary>
    Fornecedores = 002,

    /// <summary>
    /// Tributos
    /// </summary>
    Tributos = 003,

    /// <summary>
    /// Salários
    /// </summary>
    Salarios = 004,

    /// <summary>
    /// Fundos de Investimento
    /// </summary>
    FundosDeInvestimento = 005,

    /// <summary>
    /// Sinistros de Seguros
    /// </summary>
    SinistrosDeSeguros = 006,

    /// <summary>
    /// Despesas do Viajante em Trânsito
    /// </summary>
    DespesasViajanteEmTransito = 007,

    /// <summary>
    /// Pagamento para Representantes Autorizados
    /// </summary>
    RepresentesAutorizados = 008,

    /// <summary>
    /// Benefícios de Previdência Privada, Bolsa de Estudo etc.
    /// </summary>
    Beneficios = 009,

    /// <summary>
    /// Outros
    /// </summary>
    Diversos = 010,

    /// <summary>
    /// Pagamento de Cliente
    /// </summary>
    Clientes = 011,
    Fornecedor = Fornecedores,
    Beneficio = Beneficios,
    Cliente = Clientes,
    Salario = Salarios,
    Tributo = Tributos
}

/// <summary>
/// TED purpose codes run from 0 to 41 without gaps. 41 is the catch-all.
/// </summary>
public enum EnumTipoDaFinalidadeDaTedGenerico
{
    /// <summary>
    /// Pagamento de Impostos, Tributos e Taxas
    /// </summary>
    PagamentoDeImpostosTributosTaxas = 0,

    /// <summary>
    /// Pagamento a Concessionárias de Serviço Público
    /// </summary>
    PagamentoAConcessionariasDeServicoPublico = 1,

    /// <summary>
    /// Pagamento de Dividendos
    /// </summary>
    PagamantoDeDividendos = 2,

    /// <summary>
    /// Pagamento de Salários
    /// </summary>
    PagamentoDeSalarios = 3,

    /// <summary>
    /// Pagamento de Fornecedores
    /// </summary>
    PagamentoDeFornecedores = 4,

    /// <summary>
    /// Pagamento de Honorários
    /// </summary>
    PagamentoDeHonorarios = 5,

    /// <summary>
    /// Pagamento de Aluguéis e Taxas de Condomínio
    /// </summary>
    PagamentoDeAlugueisTaxasCondominio = 6,

    /// <summary>
    /// Pagamento de Duplicatas e Títulos
    /// </summary>
    PagamentoDeDuplicatasTitulos = 7,

    /// <summary>
    /// Crédito em Conta
    /// </summary>
    CreditoEmConta = 8,

    /// <summary>
    /// Pagamento a Corretoras
    /// </summary>
    PagamentoACorretoras = 9,

    /// <summary>
    /// Crédito em Conta Investimento
    /// </summary>
    CreditoEmContaInvestimento = 10,

    /// <summary>
    /// Depósito Judicial
    /// </summary>
    DepositoJudicial = 11,

    /// <summary>
    /// Pensão Alimentícia
    /// </summary>
    PensaoAlimenticia = 12,

    /// <summary>
    /// Transferência Internacional de Reais
    /// </summary>
    TransferenciaInternacionalDeReais = 13,

    /// <summary>
    /// Ajuste de Posição em Mercado Futuro
    /// </summary>
    AjustePosicaoMercadoFuturo = 14,

    /// <summary>
    /// Repasse de Valores do BNDES
    /// </summary>
    RepasseDeValoresDoBndes = 15,

    /// <summary>
    /// Liquidação de Compromisso com o BNDES
    /// </summary>
    LiquidacaoDeCompromissoComBndes = 16,

    /// <summary>
    /// Compra/Venda de Ações – Bolsas de Valores/Mercado de Balcão
    /// </summary>
    CompraVendaDeAcoesBolsasDeValoresMercadoDeBalcao = 17,

    /// <summary>
    /// Contrato Referenciado em Ações/Índices de Ações
    /// </summary>
    ContratoReferenciadoEmAcoesIndicesDeAcoesBvBmf = 18,

    /// <summary>
    /// Restituição de Imposto de Renda
    /// </summary>
    RestituicaoDeImpostoDeRenda = 19,

    /// <summary>
    /// Restituição de Prêmios de Seguros
    /// </summary>
    RestituicaoDePremiosDeSeguros = 20,

    /// <summary>
    /// Pagamento de Indenização de Sinistro de Seguro
    /// </summary>
    PagamentoDeIndenizacaoDeSinistroDeSeguro = 21,

    /// <summary>
    /// Pagamento de Prêmio de Co-seguro
    /// </summary>
    PagamentoDePremioDeCoSeguro = 22,

    /// <summary>
    /// Restituição de Prêmio de Co-seguro
    /// </summary>
    RestituicaodePremiodeCoSeguro = 23,

    /// <summary>
    /// Pagamento de Indenização de Co-seguro
    /// </summary>
    PagamentoDeIndenizacaoDeCoSeguro = 24,

    /// <summary>
    /// Pagamento de Prêmio de Resseguro
    /// </summary>
    PagamentoDePremioDeReseguro = 25,

    /// <summary>
    /// Restituição de Prêmio de Resseguro
    /// </summary>
    RestituicaodePremioDeResseguro = 26,

    /// <summary>
    /// Pagamento de Indenização de Sinistro de Resseguro
    /// </summary>
    PagamentoDeIndeniacaoDeSinistroDeResseguro = 27,

    /// <summary>
    /// Restituição de Indenização de Sinistro de Resseguro
    /// </summary>
    RestituicaoDeIndeniacaoDeSinistroDeResseguro = 28,

    /// <summary>
    /// Pagamento de Despesas com Sinistros
    /// </summary>
    PagamentoDeDespesasComSinistros = 29,

    /// <summary>
    /// Pagamento de Inspeções/Vistorias Prévias
    /// </summary>
    PagamentoDeInspecoesVistoriasPrevias = 30,

    /// <summary>
    /// Pagamento de Resgate de Título de Capitalização
    /// </summary>
    PagamentoDeResgateDeTituloDeCapitalizacao = 31,

    /// <summary>
    /// Pagamento de Sorteio de Título de Capitalização
    /// </summary>
    PagamentoDeSorteioDeTituloDeCapitalizacao = 32,

    /// <summary>
    /// Pagamento de Devolução de Mensalidade de Título de Capitalização
    /// </summary>
    PagamentoDeDevolucaoDeMensalidadeDeTituloDeCapitalizacao = 33,

    /// <summary>
    /// Restituição de Contribuição de Plano Previdenciário
    /// </summary>
    RestituicaoDeContribuicaoDePlanoPrevidenciario = 34,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Pecúlio
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioDePeculio = 35,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Pensão
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioDePensao = 36,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Aposentadoria
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioDeAposentadoria = 37,

    /// <summary>
    /// Pagamento de Resgate Previdenciário
    /// </summary>
    PagamentoDeResgatePrevidenciario = 38,

    /// <summary>
    /// Pagamento de Comissão de Corretagem
    /// </summary>
    PagamentoDeComissaoDeCorretagem = 39,

    /// <summary>
    /// Pagamento de Transferências a Título de Portabilidade de Reserva de Seguro / Previdência
    /// </summary>
    PagamentoDeTransferenciasPortabilidadeDeReservaDeSeguroPrevidencia = 40,

    /// <summary>
    /// Outros
    /// </summary>
    Outros = 41
}

/// <summary>
/// Credit form. 0 is the checking account, which is also the default.
/// </summary>
public enum EnumFormasDeCreditoEmContaGenerico
{
    CreditoEmContaCorrente = 0,
    CreditoEmContaPoupanca = 1
}

/// <summary>
/// DOC, COMPE or TED purposes from 0 to 65 in one sequence. Each bank maps them to its own codes.
/// </summary>
public enum EnumFinalidadesDocCompeTedGenerico
{
    /// <summary>
    /// Crédito em Conta Corrente
    /// </summary>
    CreditoEmContaCorrente = 00,

    /// <summary>
    /// Pagamento de Aluguel / Condomínios
    /// </summary>
    PagamentoDeAluguelCondominios = 01,

    /// <summary>
    /// Pagamento de Duplicatas / Títulos
    /// </summary>
    PagamentoDeDuplicatasTitulos = 02,

    /// <summary>
    /// Pagamento de Dividendos
    /// </summary>
    PagamentoDeDividendos = 03,

    /// <summary>
    /// Pagamento de Mensalidade Escolar
    /// </summary>
    PagamentoDeMensalidadesEscolares = 04,

    /// <summary>
    /// Pagamento de Salário
    /// </summary>
    PagamentoDeSalario = 05,

    /// <summary>
    /// Pagamento de Fornecedores Honorários
    /// </summary>
    PagamentoDeFornecHonor = 06,

    /// <summary>
    /// Operações de Câmbio/Fundos/Bolsa de Valores
    /// </summary>
    OperacoesDeCambioFundosBolsaDeValores = 07,

    /// <summary>
    /// Repasse de Arrecadação / Pagamento de Tributos
    /// </summary>
    RepasseDeArrecPagtoDeTributos = 08,

    /// <summary>
    /// Transferência Internacional de Reais
    /// </summary>
    TransferenciaInternacionalEmReais = 09,

    /// <summary>
    /// DOC/COMPE para Poupança
    /// </summary>
    DocCompeTedParaPoupanca = 10,

    /// <summary>
    /// DOC/COMPE para Depósito Judicial
    /// </summary>
    DocCompeTedParaDepositoJudicial = 11,

    /// <summary>
    /// Pensão Alimentícia
    /// </summary>
    PensaoAlimenticia = 12,

    /// <summary>
    /// Restituição de Imposto de Renda
    /// </summary>
    RestituicaoDeImpostoDeRenda = 13,

    /// <summary>
    /// Operações do SFH – Sistema Financeiro da Habitação
    /// </summary>
    OperacoesSeguroHabitSfh = 14,

    /// <summary>
    /// Operações do FDS (CAIXA)
    /// </summary>
    OperacoesDoFdsCaixa = 15,

    /// <summary>
    /// Pagamento de Operação de Crédito Rural e Agroindustrial
    /// </summary>
    PagamentoDeOperacaoDeCredito = 16,

    /// <summary>
    /// Taxa de Administração – Consórcios
    /// </summary>
    TaxaDeAdministracao = 17,

    /// <summary>
    /// Pagamento Acordo / Execução Judicial
    /// </summary>
    PagamentoAcordoExecucaoJudicial = 18,

    /// <summary>
    /// Liquidação de Empréstimos Consignados
    /// </summary>
    LiquidacaoDeEmprestimosConsignados = 19,

    /// <summary>
    /// Pagamento de Bolsa Auxílio
    /// </summary>
    PagamentoDeBolsaAuxilio = 20,

    /// <summary>
    /// Remuneração a Cooperado
    /// </summary>
    RemuneracaoACooperado = 21,

    /// <summary>
    /// Pagamento de Prebenda
    /// </summary>
    PagamentoDePrebenda = 22,

    /// <summary>
    /// Pagamento de Juros sobre o Capital Próprio
    /// </summary>
    PagamentoDeJurosSobreCapitalProprio = 23,

    /// <summary>
    /// Pagamento de Rendimentos e/ou Amortização de Cotas e/ou Debêntures
    /// </summary>
    PagamentoDeRendimentosOuAmortizacaoSemCotasEOuDebentures = 24,

    /// <summary>
    /// Taxa de Serviço
    /// </summary>
    TaxaDeServico = 25,

    /// <summary>
    /// Pagamento de Juros e/ou Amortização de Títulos Depositados em Garantia
    /// </summary>
    PagamentoDeJurosEOuAmortizacaoDeTitulosDepositadosEmGarantia = 26,

    /// <summary>
    /// Estorno / Restituição Diversos
    /// </summary>
    EstornoOuRestituicaoDiversos = 27,

    /// <summary>
    /// Restituição de Prêmios de Seguro
    /// </summary>
    RestituicaoDePremiosDeSeguro = 28,

    /// <summary>
    /// Pagamento de Indenização de Sinistro de Seguro
    /// </summary>
    PagamentoDeIndenizacaoSinistroSeguro = 29,

    /// <summary>
    /// Pagamento de Prêmio de Co-seguro
    /// </summary>
    PagamentoDePremioDeCoSeguro = 30,

    /// <summary>
    /// Pagamento de Indenização de Sinistro de Co-seguro
    /// </summary>
    PagamentoDeIndenizacaoSinistroCoSeguro = 31,

    /// <summary>
    /// Pagamento de Prêmio de Resseguro
    /// </summary>
    PagamentoDePremioDeResseguro = 32,

    /// <summary>
    /// Restituição de Prêmio de Resseguro
    /// </summary>
    RestituicaoDePremioDeResseguro = 33,

    /// <summary>
    /// Pagamento de Indenização de Sinistro de Resseguro
    /// </summary>
    PagamentoDeIndenizacaoSinistroResseguro = 34,

    /// <summary>
    /// Restituição Indenização de Sinistro de Resseguro
    /// </summary>
    RestituicaoIndenizacaoSinistroResseguro = 35,

    /// <summary>
    /// Pagamento de Despesas com Sinistro
    /// </summary>
    PagamentoDeDespesasComSinistro = 36,

    /// <summary>
    /// Pagamento de Vistorias/Inspeções Prévias
    /// </summary>
    PagamentoDeInspecoesVistoriasPrevias = 37,

    /// <summary>
    /// Pagamento de Resgate de Título do Plano de Capitalização
    /// </summary>
    PagamentoDeResgateDeTituloDeCapitalizacao = 38,

    /// <summary>
    /// Pagamento de Sorteio de Título do Plano de Capitalização
    /// </summary>
    PagamentoDeSorteioDeTituloDeCapitalizacao = 39,

    /// <summary>
    /// Devolução Mensalidade de Título de Capitalização
    /// </summary>
    DevolucaoMensalDeTituloDeCapitalizacao = 40,

    /// <summary>
    /// Restituição de Contribuição de Plano Previdenciário
    /// </summary>
    RestituicaoDeContribuicaoDePlanoPrevidenciario = 41,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Pecúlio
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioPeculio = 42,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Pensão
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioPensao = 43,

    /// <summary>
    /// Pagamento de Benefício Previdenciário de Aposentadoria
    /// </summary>
    PagamentoDeBeneficioPrevidenciarioAposentadoria = 44,

    /// <summary>
    /// Pagamento de Resgate Previdenciário
    /// </summary>
    PagamentoDeResgatePrevidenciario = 45,

    /// <summary>
    /// Pagamento de Comissão de Corretagem
    /// </summary>
    PagamentoDeComissaoDeCorretagem = 46,

    /// <summary>
    /// Pagamento de Transferências a Título de Portabilidade de Reserva de Seguro / Previdência
    /// </summary>
    PagamentoDeTransferenciasPortabilidadeDeReservaSeguroPrevidencia = 47,

    /// <summary>
    /// Pagamento de Impostos
    /// </summary>
    PagamentoDeImpostos = 48,

    /// <summary>
    /// Pagamento de Serviços Públicos
    /// </summary>
    PagamentoDeServicosPublicos = 49,

    /// <summary>
    /// Pagamento de Honorários
    /// </summary>
    PagamentoDeHonorarios = 50,

    /// <summary>
    /// Pagamento a Corretoras
    /// </summary>
    PagamentoDeCorretoras = 51,

    /// <summary>
    /// Repasse de Valores do BNDES
    /// </summary>
    RepasseDeValoresBndes = 52,

    /// <summary>
    /// Liquidação de Compromissos com o BNDES
    /// </summary>
    LiquidacaoDeCompromissosComBndes = 53,

    /// <summary>
    /// Compra/Venda de Ações – Bolsas de Valores/Mercado de Balcão/Organizado
    /// </summary>
    CompraVendaDeAcoes = 54,

    /// <summary>
    /// Contratos Referenciados em Ações ou Índices de Ações
    /// </summary>
    ContratosReferenciadosEmAcoesOuIndicesDeAcoes = 55,

    /// <summary>
    /// Operação de Câmbio
    /// </summary>
    OperacaoDeCambio = 56,

    /// <summary>
    /// Pagamento de Boleto Bancário em Cartório
    /// </summary>
    PagamentoDeBoletoBancarioEmCartorio = 57,

    /// <summary>
    /// Pagamento de Tarifa ou de Prestação de Serviços de Arrecadação de Convênios
    /// </summary>
    PagamentoDeTarifasPelaPrestacaoDeServicosDeArrecadacaoDeConvenios = 58,

    /// <summary>
    /// Operações no mercado de Renda Fixa e Variável, com utilização de Intermediário
    /// </summary>
    OperacoesNoMercadoDeRendaFixaEVariavelComUtilizacaoDeIntermediario = 59,

    /// <summary>
    /// Operação de Câmbio - Mercado Interbancário Instituições sem Reserva
    /// </summary>
    OperacaoDeCambioMercadoInterbancarioInstituicoesSemReservasBancarias = 60,

    /// <summary>
    /// Pagamento de Operações com Identificação de Destinatário Final
    /// </summary>
    PagamentoDeOperacoesComIdentificacaoDeDestinatarioFinal = 61,

    /// <summary>
    /// Ordem Bancária do Tesouro
    /// </summary>
    OrdemBancariaDoTesouroObt = 62,

    /// <summary>
    /// Repasse de valores Referentes a Titulos Liquidados em Cartórios de Protesto
    /// </summary>
    RepasseDeValoresReferentesATitulosLiquidadosEmCartoriosDeProtesto = 63,

    /// <summary>
    /// Liberação de Operações de Crédito
    /// </summary>
    LiberacaoDeOperacoesDeCredito = 64,

    /// <summary>
    /// PagamentoDeLojistas
    /// </summary>
    PagamentoDeLojistas = 65
}

/// <summary>
/// Same first thirteen meanings as the DOC purpose enum, but Outros is 13 here, not 99.
/// </summary>
public enum EnumTipoDeFinalidadeDocStatusDoFuncionarioGenerico
{
    /// <summary>
    /// Crédito em Conta Corrente
    /// </summary>
    CreditoEmConta = 00,

    /// <summary>
    /// Pagamento de Aluguel/Condomínios
    /// </summary>
    PagamentoDeAluguelCondominio = 01,

    /// <summary>
    /// Pagamento de Duplicatas/Títulos
    /// </summary>
    PagamentoDeDuplicataTitulos = 02,

    /// <summary>
    /// Pagamento de Dividendos
    /// </summary>
    PagamentoDeDividendos = 03,

    /// <summary>
    /// Pagamento de Mensalidade Escolar
    /// </summary>
    PagamentoDeMensalidadeEscolar = 04,

    /// <summary>
    /// Pagamento de Salários
    /// </summary>
    PagamentoDeSalarios = 05,

    /// <summary>
    /// Pagamento de Fornecedores/Honorários
    /// </summary>
    PagamentoDeFornecedoresHonorarios = 06,

    /// <summary>
    /// Operações de Câmbio/Fundos
    /// </summary>
    OperacoesDeCambioFundos = 07,

    /// <summary>
    /// Repasse de Arrecadação/Pagamento de Tributos
    /// </summary>
    RepasseDeArrecadacaoPagamentoDeTributos = 08,

    /// <summary>
    /// Transferência Internacional de Reais
    /// </summary>
    TransferenciaInternacionalDeReais = 09,

    /// <summary>
    /// DOC para Poupança
    /// </summary>
    DocParaPoupanca = 10,

    /// <summary>
    /// DOC para Depósito Judicial
    /// </summary>
    DocParaDepositoJudicial = 11,

    /// <summary>
    /// Pensão Alimentícia
    /// </summary>
    PensaoAlimenticia = 12,

    /// <summary>
    /// Outros
    /// </summary>
    Outros = 13
}

/// <summary>
/// Batch purpose. Values 00 to 09 are payroll kinds, and 10 is an investment-account debit.
/// </summary>
public enum EnumTipoDeFinalidadeDoLoteGenerico
{
    /// <summary>
    /// 00 - Folha de Pagamento Mensal
    /// </summary>
    FolhaMensal = 00,

    /// <summary>
    /// 01 - Folha de Pagamento Quinzenal
    /// </summary>
    FolhaQuinzenal = 01,

    /// <summary>
    /// 02 - Folha de Pagamento Complementar
    /// </summary>
    FolhaComplementar = 02,

    /// <summary>
    /// 03 - Décimo-terceiro Salário (adiantamento ou integral)
    /// </summary>
    DecimoTerceiroSalario = 03,

    /// <summary>
    /// 04 - Participação nos Lucros ou Resultados
    /// </summary>
    ParticipacaoDeResultados = 04,

    /// <summary>
    /// 05 - Informe de Rendimentos
    /// </summary>
    InformeDeRendimentos = 05,

    /// <summary>
    /// 06 - Férias
    /// </summary>
    Ferias = 06,

    /// <summary>
    /// 07 - Rescisão
    /// </summary>
    Rescisao = 07,

    /// <summary>
    /// 08 - Rescisão Complementar
    /// </summary>
    RescisaoComplementar = 08,

    /// <summary>
    /// 9 - Outros
    /// </summary>
    Outros = 09,

    /// <summary>
    /// Débtio em Conta de Investimento
    /// </summary>
    DebitoContaInvestimento = 10
}

/// <summary>
/// The Description text is read by reflection for display. Changing it changes what users see, not
/// the stored value.
/// </summary>
public enum EnumTipoValidacaoInscricsoTitularNoBanco
{
    [Description("Não Validar")]
    NaoValidar = 0,

    [Description("Validar Cnpj Completo")]
    ValidarCnpjCompleto = 1,

    [Description("Validar Cnpj Raiz")]
    ValidarCnpjRaiz = 2
}

/// <summary>
/// How a liquidation is identified. The values start at 1.
/// </summary>
public enum EnumTipoDeIdentificacaoDaLiquidacao
{
    /// <summary>
    /// Informar Cnpj do beneficiário
    /// </summary>
    CnpjDoBeneficiario = 1,

    /// <summary>
    /// Informar Número da notal fiscal
    /// </summary>
    NumeroDeNotaFiscal = 2,

    /// <summary>
    /// Informar Cnpj do Beneficiário ou Cnpj de Terceiros de uma Filial
    /// </summary>
    CnpjDeTerceirosFilial = 3
}

/// <summary>
/// 0 marks a bank with no payment form configured. 44 is declared out of numeric order.
/// </summary>
public enum EnumFormaDePagamentoBancoPadraoConsolidado
{
    NaoConfigurada = 0,

    //Crédito para contas correntes mantidas no mesmo banco
    CreditoEmContaCorrenteSalario = 1,

    DocTed = 3,

    //Crédito para contas de poupanças mantidas no mesmo banco
    CreditoEmContaPoupança = 5,

    //Crédito para contas correntes de mesma titularidade mantidas no mesmo banco
    CreditoEmContaCorrenteDeMesmaTitularidade = 6,

    //CPFL(SP) / Comgás(SP) / Caixa PagFor com Código de Barras / Outros Tributos e Convênios de CODEBs,  IMESC(SC)
    TributosComCodigoDeBarras = 11,

    //CORSAN(RS) / DEMAE(PA) / Linha 'Outros' digitável com código de barras
    OutrosTributosComCodigoDeBarras = 12,

    //DARF Normal
    TributoDarfNormal = 16,

    //GPS
    TributoGps = 17,

    //DARF Simples
    TributoDarfSimples = 18,

    //IPTU(Prefeituras e Sefaz SP) / ISS(verificar no anexo Código de Transação)
    TributoIptUPrefeituras = 19,

    //DARJ
    TributoDarj = 21,

    //GARE SP ICMS e Demais GRE'S de SP
    TributoGareSpIcms = 22,

    //GARE SP DR
    TributoGareSpDr = 23,

    //GARE SP ITCMD
    TributoGareSpItCmd = 24,

    //IPVA SP
    TributoIpva = 25,

    //Licenciamento SP e  Emissão Primeiro Licenciamento SP
    TributoLicenciamento = 26,

    //DPVAT SP
    TributoDpvat = 27,

    //Liquidação de títulos de cobrança da Caixa via Banco Compensador
    LiquidacaoTitulosDoProprioBanco = 30,

    //Liquidação de título de cobrança de outros bancos
    PagamentoDeTitulosDeOutrosBancos = 31,

    //Transferência TED para outros bancos
    TedOutraTitularidade = 41,

    //Transferência TED mesma titularidade
    TedMesmaTitularidade = 43,

    //PIX Transferência do Próprio Banco
    PixTransferenciaProprioBanco = 45,

    //PIX Transferência para Outros Bancos
    PixTransferenciaOutroBanco = 46,

    //PIX - QR Code - Próprio Banco
    PixQrCodeProprioBanco = 47,

    //PIX - QR Code - Outros Bancos
    PixQrCodeOutroBanco = 48,

    // Cód. da Finalidade Pagto (SQG018.1754) = 4
    // (Transações OBS0103, OBS0104, OBS0107)
    TedParaTransferenciaDeContaInvestimento = 44,

    //GNRE
    TributoGnre = 90,

    //GRRF
    TributoGrrf = 91,

    //GRDE
    TributoGrde = 92,

    //FGTS GFIP
    TributoFgtsGfip = 93,

    /// <summary>
    /// 98 and 99 have no description here. They are used for traffic fines and concessionaires.
    /// </summary>
    MultaDeTransito = 98,
    PagamentoConcessionaria = 99,

    //Líquido em conta (enviado como FolhaRemto)
    LiquidoEmConta = 100,

    //Folha de remuneração
    FolhaRemto = 101,

    //Crédito PIX Secretaria Estadual de Segurança Pública (enviado como CreditoEzPay)
    CreditoPixSecretarioEstadualSegurancaPublica = 102,

    //Crédito EzPay
    CreditoEzPay = 103
}
