/*
 * Holds the two-character movement instruction codes. All of them are digits, so int.Parse
 * succeeds on each, and "00" becomes 0.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public class TornevioCodigoDeInstrucaoDeMovimento
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        public const string AlteracaoDoPagamentoDeLiberadoParaBloqueado = "10";
        public const string AlteracaoDoPagamentoDeBloqueadoParaLiberado = "11";
        public const string PagamentoDiretoAoFornecedorBaixar = "23";
        public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
