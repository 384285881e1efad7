/*
 * Enumerates slip statuses as explicit values 0 to 127, with alias names added among the later
 * values. Every alias repeats its target's Description, so turning a number into display text
 * gives one answer even though ToString may return any name that shares the number. Some members
 * have a Description that differs from their name, so the display text and the identifier can
 * disagree.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// Explicit values are kept so stored numbers keep their meaning.
  /// </summary>
  public enum StatusDeBoletoEnum
  {
    /// <summary>
    /// NaoInformado is 0, so an unset status reads as not informed; Nenhum is its alias.
    /// </summary>
    [Description("Não Informado")]
    NaoInformado = 0,
    [Description("Gerado")]
    Gerado = 1,
    [Description("Remessa")]
    Remessa = 2,
    [Description("Confirmado")]
    Confirmado = 3,
    /// <summary>
    /// Described as "Liquidado", so lists built from Description show that text rather than the
    /// member name.
    /// </summary>
    [Description("Liquidado")]
    Baixado = 4,
    [Description("Cancelado")]
    Cancelado = 5,
    [Description("Rejeitado")]
    Rejeitado = 6,
    [Description("Descontado")]
    Descontado = 7,
    /// <summary>
    /// BaixaDescontado (8) is described as Liquidado Descontado, so it is shown with Liquidado
    /// text, as Baixado is.
    /// </summary>
    [Description("Liquidado Descontado")]
    BaixaDescontado = 8,
    [Description("Debito Descontado")]
    DebitoDescontado = 9,
    /// <summary>
    /// NaoAlterar (10) means keep the current status rather than set one.
    /// </summary>
    [Description("Não Alterar")]
    NaoAlterar = 10,
    /// <summary>
    /// BaixaEmCartorio (11) has four aliases further down: LiquidadoEmCartorio, LiquidadoCartorio,
    /// BaixaNoCartorio and PagoNoCartorio.
    /// </summary>
    [Description("Liquidado Em Cartório")]
    BaixaEmCartorio = 11,
    [Description("Aguardando Cancelamento")]
    AguardandoCancelamento = 12,
    [Description("Despesa com Cartório")]
    DespesaCartorio = 13,
    /// <summary>
    /// BaixaNoCartao is 14, a card settlement. It is separate from BaixaNoCartorio, which equals
    /// 11, although the two names differ by only a few letters.
    /// </summary>
    [Description("Liquidado no Cartão")]
    BaixaNoCartao = 14,
    [Description("Aguardando Alteração de Vencimento")]
    AguardandoAlteracaoVencimento = 15,
    [Description("Registrado")]
    Registrado = 16,
    [Description("Cartório")]
    Cartorio = 17,
    [Description("Divergente")]
    Divergente = 18,
    [Description("Em Aberto")]
    EmAberto = 19,
    [Description("Envio Cartão")]
    EnvioCartao = 20,
    [Description("Liquidado Sem Registro")]
    LiquidadoSemRegistro = 21,
    [Description("Negado")]
    Negado = 22,
    [Description("Vencido")]
    Vencido = 23,
    [Description("Aprovado")]
    Aprovado = 24,
    [Description("Processado com Divergência de Valores")]
    ProcessadoComDivergenciaDeValores = 25,
    /// <summary>
    /// From 26 on, the Baixa-named members are described with Baixado or Baixa text, unlike Baixado
    /// (4), BaixaDescontado (8), BaixaEmCartorio (11) and BaixaNoCartao (14).
    /// </summary>
    [Description("Baixado Após Vencimento")]
    BaixadoAposVencimento = 26,
    [Description("Baixado Sem Registro")]
    BaixadoSemRegistro = 27,
    [Description("Cobrança Excluída")]
    CobrancaExcluida = 28,
    [Description("Inativo")]
    Inativo = 29,
    [Description("Liquidado a partir do Movimento")]
    LiquidadoApartirDoMovimento = 30,
    [Description("Liquidado Sem Crédito")]
    LiquidadoSemCredito = 31,
    [Description("Suspenso")]
    Suspenso = 32,
    [Description("Alterar Vencimento Registrado")]
    AlterarVencimentoRegistrado = 33,
    [Description("Baixa Registrada")]
    BaixaRegistrada = 34,
    [Description("Boleto com Divergência")]
    BoletoComDivergencia = 35,
    [Description("Conta Baixada ou Cancelada")]
    ContaBaixadaOuCancelada = 36,
    [Description("Desconto de Duplicata")]
    DescontoDeDuplicata = 37,
    [Description("Em Operações Especiais")]
    EmOperacoesEspeciais = 38,
    [Description("Enviado")]
    Enviado = 39,
    [Description("Enviado ao Banco")]
    EnviadoAoBanco = 40,
    [Description("Incluído")]
    Incluido = 41,
    [Description("Pagamento Confirmado")]
    PagamentoConfirmado = 42,
    /// <summary>
    /// Pago (43), PagamentoConfirmado (42) and Liquidado (100) are distinct numbers, so a test for
    /// paid slips has to list each value it accepts.
    /// </summary>
    [Description("Pago")]
    Pago = 43,
    [Description("Por Efetuar Impressão com Erro")]
    PorEfetuarImpressaoComErro = 44,
    [Description("Postal")]
    Postal = 45,
    [Description("Registro Não Autorizado")]
    RegistroNaoAutorizado = 46,
    [Description("Registro Pendente")]
    RegistroPendente = 47,
    [Description("Aguardando Remoção Pix")]
    AguardandoRemocaoPix = 48,
    [Description("Alterado")]
    Alterado = 49,
    [Description("Registrada pela API")]
    Api_Registrada = 50,
    [Description("Baixa Manual")]
    BaixaManual = 51,
    [Description("Baixa por Fechamento do Período")]
    BaixaPorFechamentoDoPeriodo = 52,
    [Description("Baixa por Sem Pagamento")]
    BaixaPorSemPagamento = 53,
    [Description("Baixada por Protesto")]
    BaixadaPorProtesto = 54,
    [Description("Baixado ou Cancelado Manualmente")]
    BaixadoOuCanceladoManu = 55,
    [Description("Baixado pelo Cliente")]
    BaixadoPeloCliente = 56,
    [Description("Baixado Protestado")]
    BaixadoProtestado = 57,
    [Description("Boleto Baixado")]
    BoletoBaixado = 58,
    [Description("Boleto com Erro no Envio do E-mail")]
    BoletoComErroNoEnvioDoEmail = 59,
    /// <summary>
    /// BoletoCompensado (60) and Compensado (68) are separate values, not aliases of each other.
    /// </summary>
    [Description("Boleto Compensado")]
    BoletoCompensado = 60,
    [Description("Boleto em Cartório")]
    BoletoEmCartorio = 61,
    [Description("Boleto Enviado")]
    BoletoEnviado = 62,
    [Description("Boleto Impresso")]
    BoletoImpresso = 63,
    [Description("Boleto Sem Registro")]
    BoletoSemRegistro = 64,
    [Description("Cancelado no SAP")]
    CanceladoNoSap = 65,
    [Description("Cancelado por Erro do Banco")]
    CanceladoPorErroDoBanco = 66,
    [Description("Com Erro")]
    ComErro = 67,
    [Description("Compensado")]
    Compensado = 68,
    [Description("Desagendado Protestado Banco Bradesco")]
    DesagendadoProtestadoBancoBradesco = 69,
    [Description("Desconto de Borderô")]
    DescontoDeBordero = 70,
    [Description("Duplicata Lançada")]
    DuplicataLancada = 71,
    [Description("Duplicata Removida")]
    DuplicataRemovida = 72,
    [Description("Efetuar Liquidação do Título")]
    EfetuarLiquidacaoDoTitulo = 73,
    [Description("Em Aberto Registrado")]
    EmAbertoRegistrado = 74,
    [Description("Em Processamento")]
    EmProcessamento = 75,
    [Description("Emitido")]
    Emitido = 76,
    [Description("Emitido Aguardando Liquidação")]
    EmitidoAguardandoLiquidacao = 77,
    [Description("Entrada Confirmada Vencimento Próximo")]
    EntradaConfirmadaVencimentoProximo = 78,
    [Description("Enviado por E-mail")]
    EnviadoPorEmail = 79,
    [Description("Erro na API")]
    ErroApi = 80,
    [Description("Erro na Importação")]
    ErroImportacao = 81,
    [Description("Expurgado")]
    Expurgado = 82,
    [Description("Importado Aguardando Aprovação")]
    ImportadoAguardandoAprovacao = 83,
    [Description("Importado Aguardando Envio Desconto")]
    ImportadoAguardandoEnvioDesconto = 84,
    [Description("Importado e Reenviado")]
    ImportadoEReenviado = 85,
    [Description("Importado Reemissão")]
    ImportadoReemissao = 86,
    [Description("Importado Tarifando")]
    ImportadoTarifando = 87,
    [Description("Mudança Manual")]
    MudancaManual = 88,
    [Description("Não Enviado")]
    NaoEnviado = 89,
    [Description("Outros")]
    Outros = 90,
    [Description("Pago Direto ao Cliente")]
    PagodiretoaoCliente = 91,
    [Description("Pendente")]
    Pendente = 92,
    [Description("Protestado em Cartório")]
    ProtestadoCartorio = 93,
    [Description("Protestado em Cartório Eletrônico")]
    ProtestadoCartorioEletronico = 94,
    [Description("Reenviado")]
    Reenviado = 95,
    [Description("Título Já Baixado")]
    TituloJaBaixado = 96,
    [Description("Transferido para Banco Correspondente")]
    TransferidoParaBancoCorrespondente = 97,
    [Description("Transmitido")]
    Transmitido = 98,
    [Description("Transmitido Manualmente")]
    TransmitidoManualmente = 99,
    /// <summary>
    /// Liquidado is 100 and is separate from Baixado (4), although both display as Liquidado.
    /// Comparing descriptions cannot tell them apart; compare the numbers instead.
    /// </summary>
    [Description("Liquidado")]
    Liquidado = 100,
    /// <summary>
    /// Aliases begin here, interleaved with the last explicit values 101 to 127. Each alias is
    /// written as a member name, so it follows that member's number.
    /// </summary>
    [Description("Não Informado")]
    Nenhum = NaoInformado,
    [Description("Liquidado Em Cartório")]
    LiquidadoEmCartorio = BaixaEmCartorio,
    [Description("Liquidado Em Cartório")]
    LiquidadoCartorio = BaixaEmCartorio,
    [Description("Liquidado Em Cartório")]
    BaixaNoCartorio = BaixaEmCartorio,
    [Description("Liquidado")]
    BoletoLiquidado = Liquidado,
    [Description("Descontado")]
    BoletoDescontado = Descontado,
    /// <summary>
    /// Normal and Open equal Gerado (1), not a separate open state. EmAberto (19) and its alias
    /// Aberto are the open-status values.
    /// </summary>
    [Description("Gerado")]
    Normal = Gerado,
    [Description("Gerado")]
    Open = Gerado,
    /// <summary>
    /// 101 continues from Liquidado's 100. Every value is written out, so the aliases above do not
    /// shift it.
    /// </summary>
    [Description("Cancelado no Banco")]
    CanceladoNoBanco = 101,
    [Description("Liquidado Cancelado")]
    LiquidadoCancelado = 102,
    [Description("Liquidado e Vencido")]
    LiquidadoEVencido = 103,
    [Description("Expirado")]
    Expirado = 104,
    [Description("Em Mora")]
    EmMora = 105,
    [Description("Renegociado Ativo")]
    RenegociadoAtivo = 106,
    [Description("Ativo")]
    Ativo = 107,
    [Description("Aguardando Registro")]
    AguardandoRegistro = 108,
    [Description("Não Cadastrado")]
    NaoCadastrado = 109,
    [Description("Baixa Rejeitada")]
    BaixaRejeitada = 110,
    [Description("Retorno BankLine")]
    RetornoBankLine = 111,
    [Description("Retorno BankLine Destino")]
    RetornoBankLineDestino = 112,
    [Description("Transmitido a Solicitar")]
    TransmitidoASolicitar = 113,
    [Description("Transmitido a Solicitar para Destino")]
    TransmitidoASolicitarParaDestino = 114,
    /// <summary>
    /// This identifier contains non-ASCII characters, which C# allows, and code that names it must
    /// use the same spelling.
    /// </summary>
    [Description("Solicitação em Processamento")]
    SolicitaçãoEmProcessamento = 115,
    [Description("Não Existe")]
    NaoExiste = 116,
    [Description("Pronto")]
    Pronto = 117,
    [Description("Obtido Registro Online")]
    ObtidoRegistroOnline = 118,
    [Description("Processado")]
    Processado = 119,
    [Description("Não Liquidado")]
    NaoLiquidado = 120,
    [Description("Liquidado Indevidamente")]
    LiquidadoIndevidamente = 121,
    [Description("Liquidado Indevidamente em Cartório")]
    LiquidadoIndevidamenteCartorio = 122,
    [Description("Liquidado por Outros Meios")]
    LiquidadoPorOutrosMeios = 123,
    [Description("Baixar Após Pagamento")]
    BaixarAposPagamento = 124,
    /// <summary>
    /// EM_SER and REMITIDO are upper case with underscores, so Enum.Parse without ignoreCase needs
    /// exactly that form.
    /// </summary>
    [Description("Em Ser")]
    EM_SER = 125,
    [Description("Cobrança Cancelada e Registrada")]
    CobrancaCanceledaERegistrada = 126,
    [Description("Remitido")]
    REMITIDO = 127,
    [Description("Liquidado Em Cartório")]
    PagoNoCartorio = BaixaEmCartorio,
    /// <summary>
    /// RegistradoNoBanco equals Registrado (16), which is distinct from Api_Registrada (50) and
    /// ObtidoRegistroOnline (118).
    /// </summary>
    [Description("Registrado")]
    RegistradoNoBanco = Registrado,
    [Description("Divergente")]
    Divergencia = Divergente,
    [Description("Em Aberto")]
    Aberto = EmAberto,
    /// <summary>
    /// LIQUIDADO differs from Liquidado only in case, which C# allows. Both are 100, so parsing
    /// either spelling, with or without ignoreCase, gives the same value.
    /// </summary>
    [Description("Liquidado")]
    LIQUIDADO = Liquidado,
    /// <summary>
    /// EntradaCartorio equals Cartorio (17), not BoletoEmCartorio (61) or ProtestadoCartorio (93).
    /// </summary>
    [Description("Cartório")]
    EntradaCartorio = Cartorio
  }
}
