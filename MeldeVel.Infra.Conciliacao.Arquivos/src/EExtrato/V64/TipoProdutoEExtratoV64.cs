/*
 * Defines the one-letter string codes that distinguish credit from debit products.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    public class TipoProdutoEExtratoV64
    {
        public const string ProdutoCredito = "C";
        public const string ProdutoDebito = "D";
    }
}
