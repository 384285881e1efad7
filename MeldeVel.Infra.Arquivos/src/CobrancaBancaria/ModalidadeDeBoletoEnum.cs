/*
 * Lists the slip modalities as values 0 to 27, with many alternative names as aliases. Each alias
 * carries its target's Description, so the display text depends only on the number, while
 * Enum.GetNames still returns every alias as a separate name.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// NaoAlterar (5) means leave the existing modality unchanged rather than set a new one.
  /// </summary>
  public enum ModalidadeDeBoletoEnum
  {
		/// <summary>
		/// NaoDefinido is 0 and therefore the default; Indefinido and Nenhum are aliases of it.
		/// </summary>
		[Description("Não definido")]
		NaoDefinido = 0,
    [Description("Normal")]
    Normal = 1,
    [Description("Descontado")]
    Descontado = 2,
    [Description("Vinculado")]
    Vinculado = 3,
    [Description("Garantia")]
    Garantia = 4,
    [Description("Não Alterar")]
    NaoAlterar = 5,
    [Description("Debito Automatico")]
    DebitoAutomatico = 6,
    /// <summary>
    /// Pix and Link sit here as modalities as well as in TipoCobrancaEnum.
    /// </summary>
    [Description("PIX")]
    Pix = 7,
    [Description("Link")]
    Link = 8,
    /// <summary>
    /// BoletoRegistradoComPix (9) and SomenteQrCodePix (10) are separate from Pix (7), so a check
    /// for Pix alone does not match them.
    /// </summary>
    [Description("Boleto Registrado com PIX")]
    BoletoRegistradoComPix = 9,
    [Description("Somente QR Code PIX")]
    SomenteQrCodePix = 10,
    [Description("Cartão de Crédito")]
    CartaoDeCredito = 11,
    [Description("Juros Custódia Cheque")]
    JurosCustodiaCheque = 12,
    [Description("Possui Charge")]
    PossuiCharge = 13,
    [Description("Tipo de Cobrança Não Cadastrado")]
    TipoCobrancaNaoCadastrado = 14,
    [Description("Virtual")]
    Virtual = 15,
    [Description("Boleto Rápido")]
    BoletoRapido = 16,
    [Description("Com Registro")]
    ComRegistro = 17,
    [Description("Sem Registro")]
    SemRegistro = 18,
    [Description("Impressão em Processamento")]
    Impressao_em_Processamento = 19,
    [Description("Postal")]
    Postal = 20,
    [Description("PIX")]
    PIX = Pix,
    [Description("Link")]
    LINK = Link,
    [Description("PIX")]
    CobrancaPix = Pix,
    [Description("PIX")]
    BoletoViaPix = Pix,
    [Description("Link")]
    CobrancaLink = Link,
    [Description("Link")]
    LinkDePagamento = Link,
    /// <summary>
    /// LinkViaPix equals Link (8), not Pix (7), so it compares equal to Link.
    /// </summary>
    [Description("Link")]
    LinkViaPix = Link,
    [Description("Descontado")]
    Descontada = Descontado,
    [Description("Descontado")]
    Desconto = Descontado,
    [Description("Descontado")]
    TipoCobrancaDescontada = Descontado,
    [Description("Vinculado")]
    Vinculada = Vinculado,
    [Description("Não definido")]
    Indefinido = NaoDefinido,
    [Description("Normal")]
    BoletoSimples = Normal,
    [Description("Normal")]
    Comum = Normal,
    /// <summary>
    /// Cobrança uses a non-ASCII character in its identifier, which C# allows. Like the other
    /// Normal aliases, it equals 1.
    /// </summary>
    [Description("Normal")]
    Cobrança = Normal,
    [Description("Normal")]
    TipoCobrancaEscritural = Normal,
    [Description("Debito Automatico")]
    Debito = DebitoAutomatico,
    [Description("Debito Automatico")]
    DebitoEmConta = DebitoAutomatico,
    [Description("Sem Registro")]
    NaoRegistrada = SemRegistro,
    [Description("Com Registro")]
    CobrancaBancariaComRegistro = ComRegistro,
    /// <summary>
    /// Vazio takes 21, after the alias block, and explicit numbering resumes at 22 to 27 below. The
    /// aliases in between take no numbers, because every value is written out.
    /// </summary>
    [Description("Vazio")]
    Vazio = 21,
    [Description("Pagar e Conta com Cheque Automático")]
    PagarEContaComChequeAutomatico = 22,
    [Description("Normal")]
    CobrancaSimples = Normal,
    [Description("Normal")]
    Simples = Normal,
    [Description("Não definido")]
    Nenhum = NaoDefinido,
    [Description("Carteira Cedente")]
    CarteiraCedente = 23,
    [Description("Carteira Cedente Registrado CobreBem")]
    CarteiraCedenteRegistradoCobreBem = 24,
    [Description("Cobrança Caucionada sem Quitação")]
    CobrancaCaucionadaSemQuitacao = 25,
    [Description("SCPI Título Real de Crédito com Quitação")]
    ScPiTituloRealdeCreditoScQuitacao = 26,
    [Description("Convênio Arrecadação Febraban sem Quitação")]
    ConArrecadacaoFebrabanSemQuitacao = 27,
    [Description("Vinculado")]
    CobrancaVinculada = Vinculado,
    /// <summary>
    /// CobrancaCaucionada maps to Garantia (4), while CobrancaCaucionadaSemQuitacao has its own
    /// value, 25.
    /// </summary>
    [Description("Garantia")]
    CobrancaCaucionada = Garantia,
    [Description("Descontado")]
    CobrancaDescontada = Descontado,
    [Description("Normal")]
    ModalidadeEscritural = Normal
  }
}
