/*
 * Purpose codes, each set explicitly, in the ranges 1 to 11, 24 to 32, 100 to 101, 200 to 204 and
 * 300.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    /// <summary>
    /// Esse campo não serve para nada na Tornevio, sempre será vai 00000, porém o segmento B é criado mesmo assim.
    /// </summary>
    public enum EnumFinalidadeTornevio
    {
    PagamentodeImpostosTributosETaxas = 1,
    PagamentoConcessionariasServicoPublico = 2,
    PagamentodeDividendos = 3,
    PagamentoDeSalarios = 4,
    PagamentoDeFornecedores = 5,
    PagamentosDeHonorarios = 6,
    PagamentoDeAluguelCondominios = 7,
    PagamentoDeDuplicatasTitulos = 8,
    PagamentoDeMensalidadesEscolares = 9,
    CreditoEmConta = 10,
    PagamentoACorretoras = 11,
    /// <summary>
    /// This name and the next differ only in the case of one letter; C# treats them as separate
    /// members, 24 and 25, so pick by value.
    /// </summary>
    CreditoParaAplicacaoEmClienteDaInstituicaoFinanceiraDestinatariaContaDeInvestimento = 24,
    CreditoParaAplicacaoEmclienteDaInstituicaoFinanceiraDestinatariaContaDeInvestimento = 25,
    CreditoEmCiMantidaNaInstituicaoFinanceiraDestinatariaProvenienteDeInstituicao = 26,
    PagamentoDeAcordoExecucaoJudicial = 27,
    RetiradaDeRecursosDaContaDeInvestimento = 32,
    /// <summary>
    /// The judicial deposit and alimony codes sit at 100 and 101, apart from the two-digit codes
    /// above.
    /// </summary>
    DepositoJudicial = 100,
    PensaoAlimenticia = 101,
    TransferenciaInternacionalDeReais = 200,
    AjustePosicaoMercadofuturo = 201,
    RepasseDeValoresDoBndes = 202,
    LiquidaCaoCompromissosBndes = 203,
    OperacoesDeCompraEVendaDeAcoesBolsasDeValoresEMercadoDeBalcao = 204,
    RestituicaoDeImpostoDeRenda = 300
}
}
