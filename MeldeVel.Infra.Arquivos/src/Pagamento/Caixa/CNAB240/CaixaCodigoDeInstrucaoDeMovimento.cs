/*
 * Two-digit movement-instruction codes held as const strings; a const value is copied into calling
 * code at compile time, so changing one requires recompiling its users.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaCodigoDeInstrucaoDeMovimento
    {
        public const string InclusaoDeRegistroDetalheLiberado = "00";
        public const string InclusaoDeRegistroDetalheBloqueado = "09";
        public const string AlteracaoDoPagamentoDeLiberadoParaBloqueado = "10";
        public const string AlteracaoDoPagamentoDeBloqueadoParaLiberado = "11";
        public const string PagamentoDiretoAoFornecedorBaixar = "23";
        public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
    }
}
