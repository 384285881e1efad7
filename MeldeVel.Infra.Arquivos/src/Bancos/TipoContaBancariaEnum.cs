/*
 * Classifies bank account kinds as values 0 to 6, with aliases that share both number and
 * Description with their target.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Bancos
{
  /// <summary>
  /// ChaveDeEnderecamento sits alongside account kinds; zero means not informed.
  /// </summary>
  public enum TipoContaBancariaEnum
  {
    [Description("Não Informado")]
    NaoDefinido = 0,
    [Description("Conta Corrente")]
    ContaCorrente = 1,
    [Description("Conta Pagamento")]
    ContaPagamento = 2,
    [Description("Conta poupança")]
    ContaPoupanca = 3,
    [Description("Chave de Endereçamento")]
    ChaveDeEnderecamento = 4,
    [Description("Indireta (não DOC / não TED)")]
    IndiretaNaoDocumentoNaoTed = 5,
    /// <summary>
    /// Pix and PixCPF both equal 4, so all three names parse to the same value, and turning 4 back
    /// into a name may return any of them.
    /// </summary>
    [Description("Chave de Endereçamento")]
    Pix = ChaveDeEnderecamento,
    [Description("Chave de Endereçamento")]
    PixCPF = ChaveDeEnderecamento,
    [Description("Conta Investimento")]
    ContaInvestimento = 6,
    [Description("Não Informado")]
    NaoPreenchido = NaoDefinido,
    [Description("Conta Corrente")]
    ContaCorrenteLegado = ContaCorrente,
    [Description("Conta Corrente")]
    CorrenteOuCheque = ContaCorrente
  }
}
