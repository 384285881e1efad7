/*
 * Citibank CNAB240 movement instruction codes, kept as two-character strings so leading zeros such
 * as "09" survive. A class with the same name and the same values also exists in the Enumeradores
 * namespace.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;

public static class CitiBankCodigoDeInstrucaoDeMovimento
{
    public const string InclusaoDeRegistroDetalheLiberado = "00";
    /// <summary>
    /// Codes 00 and 09 both include a detail record, one released and one blocked; 10 and 11 later
    /// switch between those states.
    /// </summary>
    public const string InclusaoDeRegistroDetalheBloqueado = "09";
    public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
    public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
    public const string AlteracaoDoValorDoTitulo = "17";
    public const string AlteracaoDaDataDoPagamento = "19";
    public const string PagamentoDiretoAoFornecedor = "23";
    public const string ManutençãoEmCarteira = "25";
    public const string RetiradaDeCarteira = "27";
    public const string EstornoPorDevoluçãoDaCamara = "33";
    public const string AlegaçãoDoSacado = "40";
    public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
}
