/*
 * Carries the search criteria for credit scores. It has no behavior, so each consumer decides
 * which fields apply.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScore
    {
        public FiltroAdministracaoCreditoScore()
        {
            // Empty by default, so an absent risk-type filter is an empty list rather than null.
            this.TiposRisco    = new List<int>();
        }

        public string    ParceiroCodigo { get; set; }
        public int       EntidadeId     { get; set; }
        public int       ConvenioId     { get; set; }
        public DateTime? DataInicio     { get; set; }
        public DateTime? DataFinal      { get; set; }
        public List<int> TiposRisco     { get; set; }
        public bool      PreencherCombos{ get; set; }
        public string    CpfCnpj        { get; set; }
    }
}
