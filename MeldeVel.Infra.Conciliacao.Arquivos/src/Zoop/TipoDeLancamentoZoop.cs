/*
 * Lists the Zoop entry types as two-digit string codes from 01 to 15, covering forecasts,
 * settlements, cancellations, a dispute, exclusions, rescheduling, reversals and chargebacks.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    public static class TipoDeLancamentoZoop
    {
        /// <summary>
        /// Codes below 10 keep a leading zero, so every code is two characters wide and, as
        /// strings, "01" and "1" are different values.
        /// </summary>
        public const string Previsao = "01";

        public const string PrevisaoDevidoAUmaAntecipacao = "02";

        public const string PrevisaoDevidoAUmEstornoParcial = "03";

        public const string Liquidacao = "04";

        public const string LiquidacaoDevidoAUmaAntecipacao = "05";

        public const string Cancelamento = "06";

        //Contestação
        public const string Disputa = "07";

        public const string Exclusao = "08";

        public const string ExclusaoDevidoAUmCancelamentoParcial = "09";

        public const string ExclusaoDevidoAUmaAntecipacao = "10";

        public const string Reagendamento = "11";

        public const string LiquidacaoConfirmada = "12";

        public const string Estorno = "13";

        public const string EstornoPorChargeback = "14";

        public const string CancelamentoPorChargeback = "15";
    }
}
