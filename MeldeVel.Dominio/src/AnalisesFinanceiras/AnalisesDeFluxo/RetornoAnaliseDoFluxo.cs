/*
 * Carries the result of a flow analysis: the period type, the period names and the rows for the
 * comparison, grouped and detailed views. The constructor starts every list empty, so callers can
 * add rows without null checks unless a setter later assigns null.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public class RetornoAnaliseDoFluxo
    {
        public RetornoAnaliseDoFluxo()
        {
            NomesPeriodo = new List<string>();
            AnalisesVisaoFluxoComparacao = new List<AnaliseVisaoFluxoComparacao>();
            AnalisesVisaoFluxoAgrupado = new List<AnaliseVisaoFluxoAgrupado>();
            AnalisesVisaoFluxoDetalhada = new List<AnaliseVisaoFluxoDetalhada>();
        }

        public TipoIntervaloFluxoFinanceiroEnum TipoPeriodo { get; set; }

        public List<string> NomesPeriodo { get; set; }

        public List<AnaliseVisaoFluxoComparacao> AnalisesVisaoFluxoComparacao { get; set; }

        public List<AnaliseVisaoFluxoAgrupado> AnalisesVisaoFluxoAgrupado { get; set; }

        public int Agrupamentos { get; set; }

        public List<AnaliseVisaoFluxoDetalhada> AnalisesVisaoFluxoDetalhada { get; set; }
    }
}
