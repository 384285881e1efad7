/*
 * Holds one row of a forecast-versus-actual flow comparison. Agrupamento names the group, and
 * numbered period slots 1 to 31 each carry a Periodo label with Previsto and Realizado amounts
 * plus a third amount. PrevistoAcumulado, RealizadoAcumulado and SaldoAcumulado hold the row-wide
 * totals, and TipoAgrupamento records the grouping criterion. Like AnaliseVisaoFluxoAgrupado, it
 * is a flat container with no logic. Every value is set from outside, and the slots are separate
 * properties rather than a collection, so any code that fills or reads them works slot by slot
 * through the numbered names.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public class AnaliseVisaoFluxoComparacao
    {
        /// <summary>
        /// The group label for this row, interpreted according to TipoAgrupamento.
        /// </summary>
        public string? Agrupamento { get; set; }

        /// <summary>
        /// Every slot from 1 to 31 has a Periodo label, a Previsto and a Realizado member. A
        /// comparison with fewer periods leaves the later slots at their defaults, null label and 0
        /// amounts. The label is what distinguishes an unused slot from a period whose forecast and
        /// actual are both zero.
        /// </summary>
        public string? Periodo1 { get; set; }
        /// <summary>
        /// Previsto holds the forecast amount and Realizado the actual amount for the same period
        /// label. The class keeps no relation between them or with the slot's third amount; each is
        /// assigned by whatever builds the comparison.
        /// </summary>
        public decimal Previsto1 { get; set; }
        public decimal Realizado1 { get; set; }
        public decimal Saldo1 { get; set; }
        public string? Periodo2 { get; set; }
        public decimal Previsto2 { get; set; }
        public decimal Realizado2 { get; set; }
        public decimal Saldo2 { get; set; }
        public string? Periodo3 { get; set; }
        public decimal Previsto3 { get; set; }
        public decimal Realizado3 { get; set; }
        public decimal Saldo3 { get; set; }
        public string? Periodo4 { get; set; }
        public decimal Previsto4 { get; set; }
        public decimal Realizado4 { get; set; }
        public decimal Saldo4 { get; set; }
        public string? Periodo5 { get; set; }
        public decimal Previsto5 { get; set; }
        public decimal Realizado5 { get; set; }
        public decimal Saldo5 { get; set; }
        public string? Periodo6 { get; set; }
        public decimal Previsto6 { get; set; }
        public decimal Realizado6 { get; set; }
        public decimal Saldo6 { get; set; }
        public string? Periodo7 { get; set; }
        public decimal Previsto7 { get; set; }
        public decimal Realizado7 { get; set; }
        public decimal Saldo7 { get; set; }
        public string? Periodo8 { get; set; }
        public decimal Previsto8 { get; set; }
        public decimal Realizado8 { get; set; }
        public decimal Saldo8 { get; set; }
        public string? Periodo9 { get; set; }
        public decimal Previsto9 { get; set; }
        public decimal Realizado9 { get; set; }
        public decimal Saldo9 { get; set; }
        public string? Periodo10 { get; set; }
        public decimal Previsto10 { get; set; }
        public decimal Realizado10 { get; set; }
        public decimal Saldo10 { get; set; }
        public string? Periodo11 { get; set; }
        public decimal Previsto11 { get; set; }
        public decimal Realizado11 { get; set; }
        public decimal Saldo11 { get; set; }
        public string? Periodo12 { get; set; }
        public decimal Previsto12 { get; set; }
        public decimal Realizado12 { get; set; }
        public decimal Saldo12 { get; set; }
        public string? Periodo13 { get; set; }
        public decimal Previsto13 { get; set; }
        public decimal Realizado13 { get; set; }
        public decimal Saldo13 { get; set; }
        public string? Periodo14 { get; set; }
        public decimal Previsto14 { get; set; }
        public decimal Realizado14 { get; set; }
        public decimal Acumulado14 { get; set; }
        public string? Periodo15 { get; set; }
        public decimal Previsto15 { get; set; }
        public decimal Realizado15 { get; set; }
        public decimal Saldo15 { get; set; }
        public string? Periodo16 { get; set; }
        public decimal Previsto16 { get; set; }
        public decimal Realizado16 { get; set; }
        public decimal Saldo16 { get; set; }
        public string? Periodo17 { get; set; }
        public decimal Previsto17 { get; set; }
        public decimal Realizado17 { get; set; }
        public decimal Saldo17 { get; set; }
        public string? Periodo18 { get; set; }
        public decimal Previsto18 { get; set; }
        public decimal Realizado18 { get; set; }
        public decimal Saldo18 { get; set; }
        public string? Periodo19 { get; set; }
        public decimal Previsto19 { get; set; }
        public decimal Realizado19 { get; set; }
        public decimal Saldo19 { get; set; }
        public string? Periodo20 { get; set; }
        public decimal Previsto20 { get; set; }
        public decimal Realizado20 { get; set; }
        public decimal Saldo20 { get; set; }
        public string? Periodo21 { get; set; }
        public decimal Previsto21 { get; set; }
        public decimal Realizado21 { get; set; }
        public decimal Saldo21 { get; set; }
        public string? Periodo22 { get; set; }
        public decimal Previsto22 { get; set; }
        public decimal Realizado22 { get; set; }
        public decimal Saldo22 { get; set; }
        public string? Periodo23 { get; set; }
        public decimal Previsto23 { get; set; }
        public decimal Realizado23 { get; set; }
        public decimal Saldo23 { get; set; }
        public string? Periodo24 { get; set; }
        public decimal Previsto24 { get; set; }
        public decimal Realizado24 { get; set; }
        public decimal Saldo24 { get; set; }
        public string? Periodo25 { get; set; }
        public decimal Previsto25 { get; set; }
        public decimal Realizado25 { get; set; }
        public decimal Saldo25 { get; set; }
        public string? Periodo26 { get; set; }
        public decimal Previsto26 { get; set; }
        public decimal Realizado26 { get; set; }
        public decimal Saldo26 { get; set; }
        public string? Periodo27 { get; set; }
        public decimal Previsto27 { get; set; }
        public decimal Realizado27 { get; set; }
        public decimal Saldo27 { get; set; }
        public string? Periodo28 { get; set; }
        public decimal Previsto28 { get; set; }
        public decimal Realizado28 { get; set; }
        public decimal Saldo28 { get; set; }
        public string? Periodo29 { get; set; }
        public decimal Previsto29 { get; set; }
        public decimal Realizado29 { get; set; }
        public decimal Saldo29 { get; set; }
        public string? Periodo30 { get; set; }
        public decimal Previsto30 { get; set; }
        public decimal Realizado30 { get; set; }
        public decimal Saldo30 { get; set; }
        public string? Periodo31 { get; set; }
        public decimal Previsto31 { get; set; }
        public decimal Realizado31 { get; set; }
        public decimal Saldo31 { get; set; }

        /// <summary>
        /// Totals are separate members, not sums computed here: a builder that fills the slots must
        /// also set these three, or they stay 0.
        /// </summary>
        public decimal PrevistoAcumulado { get; set; }
        public decimal RealizadoAcumulado { get; set; }
        public decimal SaldoAcumulado { get; set; }

        /// <summary>
        /// Shared grouping criterion of the comparison; reading Agrupamento correctly depends on
        /// it, exactly as in AnaliseVisaoFluxoAgrupado.
        /// </summary>
        public TipoAgrupamentoFluxoFinanceiroEnum TipoAgrupamento { get; set; }
    }
}
