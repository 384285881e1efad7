/*
 * Carries the criteria for a cash-flow view analysis: an optional date range, entry/exit and flow
 * type ints, grouping settings, and lists of ids and codes to filter by.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxo
    {
        /// <summary>
        /// Starts every list empty rather than null, so callers can add to them or enumerate them
        /// without null checks; a setter can still replace a list with null.
        /// </summary>
        public FiltroAnaliseVisaoFluxo()
        {
            FilialIds = new List<int>();
            CategoriasId = new List<string>();
            ContasContabil = new List<string>();
            ItemsFluxoIds = new List<int>();
            ProjetoCodigos = new List<string>();
            SituacaoBoletoIds = new List<int>();
            StatusBoletoIds = new List<int>();
            ContasParaDesconsiderar = new List<string>();
            TiposDeDocumentos = new List<int>();
        }

        /// <summary>
        /// Both dates are nullable, so either end of the range can be left unset.
        /// </summary>
        public DateTime? DataInicio { get; set; }
        public DateTime? DataTermino { get; set; }
        public int TipoEntradaSaida { get; set; }
        public int TipoFluxo { get; set; }
        public List<int> FilialIds { get; set; }
        public List<string> CategoriasId { get; set; }
        public List<string> ContasContabil { get; set; }
        public List<int> ItemsFluxoIds { get; set; }
        public List<string> ProjetoCodigos { get; set; }
        public List<int> SituacaoBoletoIds { get; set; }
        public List<int> StatusBoletoIds { get; set; }
        public TipoAgrupamentoFluxoFinanceiroEnum TipoAgrupador { get; set; }
        public string Agrupador { get; set; }
        public List<string> ContasParaDesconsiderar { get; set; }
        public List<int> TiposDeDocumentos { get; set; }
    }
}
