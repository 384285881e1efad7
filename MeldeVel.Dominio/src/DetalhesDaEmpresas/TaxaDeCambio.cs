/*
 * Records an exchange rate for a currency on a date, together with its data source and user.
 */
using System;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public class TaxaDeCambio
    {
        public DateTime DataTaxa { get; set; }

        public string Moeda { get; set; }

        public decimal Taxa { get; set; }

        public string DataSource { get; set; }

        public int Usuario { get; set; }
    }
}
