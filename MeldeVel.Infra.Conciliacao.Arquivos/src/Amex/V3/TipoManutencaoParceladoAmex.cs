/*
 * Installment maintenance codes: a single space for Normal, "C" for Cancelamento, "D" for
 * Desagendamento and "R" for Reagendamento.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3
{
    public class TipoManutencaoParceladoAmex
    {
        public const string Normal = " ";
        public const string Cancelamento = "C";
        public const string Desagendamento = "D";
        public const string Reagendamento = "R";
    }
}
