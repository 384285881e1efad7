/*
 * Exchange-rate query contract that returns rates for a list of currencies on one date, all rates
 * for a date, or the full list.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.DetalhesDaEmpresas {
    public interface ITodasAsTaxaDeCambio {
        List<TaxaDeCambio> ObterPor(List<string> moeda, DateTime dataTaxa);
        List<TaxaDeCambio> ObterPor(DateTime dataTaxa);
        List<TaxaDeCambio> ObterTodas();
    }
}
