/*
 * Batch status values: "F" marks sale batches and "P" payment batches.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3
{
    public class TipoDeTransacaoAmex
    {
        public const string TransacaoDeVenda = "F";
        public const string TransacaoDePagamento = "P";
    }
}
