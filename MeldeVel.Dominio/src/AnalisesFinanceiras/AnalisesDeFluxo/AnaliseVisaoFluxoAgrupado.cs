/*
 * Holds one row of a grouped flow report. Agrupamento names the group. There are 31 numbered
 * slots, Periodo1 to Periodo31, and each slot pairs a period label with a Valor and a Saldo
 * amount. Acumulado and SaldoAcumulado carry the row-wide totals, and TipoAgrupamento records how
 * the rows were grouped. The class does no computation: whatever builds the report fills the slots
 * and totals. The slots are fixed members, not a list, so code that fills or reads them must
 * address each slot by name or by reflection on the numbered property names.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public class AnaliseVisaoFluxoAgrupado
    {
        /// <summary>
        /// The row's group label; which value it holds depends on TipoAgrupamento.
        /// </summary>
        public string? Agrupamento { get; set; }

        /// <summary>
        /// Slot n is the triple Periodo n, Valor n and Saldo n, for n from 1 to 31. A report
        /// covering fewer periods leaves the unused slots at their defaults: null labels and 0
        /// amounts. Consumers therefore need the label, not a zero amount, to tell an unused slot
        /// from a real period with no movement. A report with more than 31 periods cannot fit in
        /// one row unless members are added, and any code that maps slots by name must change with
        /// them.
        /// </summary>
        public string? Periodo1 { get; set; }
        public decimal Valor1 { get; set; }
        public decimal Saldo1 { get; set; }
        public string? Periodo2 { get; set; }
        public decimal Valor2 { get; set; }
        public decimal Saldo2 { get; set; }
        public string? Periodo3 { get; set; }
        public decimal Valor3 { get; set; }
        public decimal Saldo3 { get; set; }
        public string? Periodo4 { get; set; }
        public decimal Valor4 { get; set; }
        public decimal Saldo4 { get; set; }
        public string? Periodo5 { get; set; }
        public decimal Valor5 { get; set; }
        public decimal Saldo5 { get; set; }
        public string? Periodo6 { get; set; }
        public decimal Valor6 { get; set; }
        public decimal Saldo6 { get; set; }
        public string? Periodo7 { get; set; }
        public decimal Valor7 { get; set; }
        public decimal Saldo7 { get; set; }
        public string? Periodo8 { get; set; }
        public decimal Valor8 { get; set; }
        public decimal Saldo8 { get; set; }
        public string? Periodo9 { get; set; }
        public decimal Valor9 { get; set; }
        public decimal Saldo9 { get; set; }
        public string? Periodo10 { get; set; }
        public decimal Valor10 { get; set; }
        public decimal Saldo10 { get; set; }
        public string? Periodo11 { get; set; }
        public decimal Valor11 { get; set; }
        public decimal Saldo11 { get; set; }
        public string? Periodo12 { get; set; }
        public decimal Valor12 { get; set; }
        public decimal Saldo12 { get; set; }
        public string? Periodo13 { get; set; }
        public decimal Valor13 { get; set; }
        public decimal Saldo13 { get; set; }
        public string? Periodo14 { get; set; }
        public decimal Valor14 { get; set; }
        public decimal Saldo14 { get; set; }
        public string? Periodo15 { get; set; }
        public decimal Valor15 { get; set; }
        public decimal Saldo15 { get; set; }
        public string? Periodo16 { get; set; }
        public decimal Valor16 { get; set; }
        public decimal Saldo16 { get; set; }
        public string? Periodo17 { get; set; }
        public decimal Valor17 { get; set; }
        public decimal Saldo17 { get; set; }
        public string? Periodo18 { get; set; }
        public decimal Valor18 { get; set; }
        public decimal Saldo18 { get; set; }
        public string? Periodo19 { get; set; }
        public decimal Valor19 { get; set; }
        public decimal Saldo19 { get; set; }
        public string? Periodo20 { get; set; }
        public decimal Valor20 { get; set; }
        public decimal Saldo20 { get; set; }
        public string? Periodo21 { get; set; }
        public decimal Valor21 { get; set; }
        public decimal Saldo21 { get; set; }
        public string? Periodo22 { get; set; }
        public decimal Valor22 { get; set; }
        public decimal Saldo22 { get; set; }
        public string? Periodo23 { get; set; }
        public decimal Valor23 { get; set; }
        public decimal Saldo23 { get; set; }
        public string? Periodo24 { get; set; }
        public decimal Valor24 { get; set; }
        public decimal Saldo24 { get; set; }
        public string? Periodo25 { get; set; }
        public decimal Valor25 { get; set; }
        public decimal Saldo25 { get; set; }
        public string? Periodo26 { get; set; }
        public decimal Valor26 { get; set; }
        public decimal Saldo26 { get; set; }
        public string? Periodo27 { get; set; }
        public decimal Valor27 { get; set; }
        public decimal Saldo27 { get; set; }
        public string? Periodo28 { get; set; }
        public decimal Valor28 { get; set; }
        public decimal Saldo28 { get; set; }
        public string? Periodo29 { get; set; }
        public decimal Valor29 { get; set; }
        public decimal Saldo29 { get; set; }
        public string? Periodo30 { get; set; }
        public decimal Valor30 { get; set; }
        public decimal Saldo30 { get; set; }
        public string? Periodo31 { get; set; }
        public decimal Valor31 { get; set; }
        public decimal Saldo31 { get; set; }

        /// <summary>
        /// The row totals sit outside the numbered slots. They are set independently, so nothing
        /// here ties them to the sum of Valor1..Valor31 or to the last Saldo.
        /// </summary>
        public decimal Acumulado { get; set; }
        public decimal SaldoAcumulado { get; set; }

        /// <summary>
        /// The enum value describing the grouping criterion; rows of one report are expected to
        /// share it for Agrupamento to be read consistently.
        /// </summary>
        public TipoAgrupamentoFluxoFinanceiroEnum TipoAgrupamento { get; set; }
    }
}
