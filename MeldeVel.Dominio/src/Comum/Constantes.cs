/*
 * Holds fixed string prefixes for transfer, payment-order and forecast identifiers. Because they
 * are const, their values are compiled into calling assemblies.
 */
namespace MeldeVel.Dominio.Comum
{
    public static class Constantes
    {
        public const string PrefixoNrtransferenciaParaTransferenciaEntreContas = "TEC";
        public const string PrefixoNrtransferenciaParaTransferenciaParaCliente = "TPC";
        public const string PrefixoNrOrdemPagamento = "OP";
        public const string PrefixoIdePrevisaoPagamento = "PRE";
    }
}
