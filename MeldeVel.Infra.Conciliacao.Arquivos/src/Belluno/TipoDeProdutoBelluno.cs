/*
 * Product-type letters; RetornoBellunoV1 tests only ProdutoCredito, so D and V take the non-credit
 * branches.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class TipoDeProdutoBelluno
    {
        public const string ProdutoCredito = "C";
        public const string ProdutoDebito = "D";
        public const string ProdutoVoucher = "V";
    }
}
