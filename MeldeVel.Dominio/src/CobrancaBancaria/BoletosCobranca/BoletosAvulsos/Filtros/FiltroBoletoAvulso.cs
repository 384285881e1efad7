/*
 * Holds the search criteria for standalone boletos: partner, payment form, a date range, and lists
 * of status, company and record ids. The constructor starts each list empty rather than null, and
 * PreencherCombos is a flag passed along with the filter.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros
{
    public class FiltroBoletoAvulso
    {
        public FiltroBoletoAvulso()
        {
            EmpresasId = new List<int>();
            StatusIds = new List<int>();
            Ids = new List<int>();
        }
        public List<int> StatusIds { get; set; }

        public string CodigoParceiro { get; set; }

        public DateTime DataBoletoDe { get; set; }

        public DateTime DataBoletoAte { get; set; }

        public string FormaDePagamento { get; set; }

        public List<int> EmpresasId { get; set; }
        public List<int> Ids { get; set; }

        public bool PreencherCombos { get; set; }
    }
}
