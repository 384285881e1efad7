/*
 * Filters payment orders by contract, status codes and an optional date range. StatusIds starts as
 * an empty list, so callers can add to it without creating it.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    public class FiltroOrdemDePagamento
    {
        public FiltroOrdemDePagamento()
        {
            StatusIds = new List<int>();
        }

        public int ContratoId { get; set; }
        public List<int> StatusIds { get; set; }
        public DateTime? dataDaOrdemIni { get; set; }
        public DateTime? dataDaOrdemFim { get; set; }
        public bool PreencherCombo { get; set; }
    }
}
