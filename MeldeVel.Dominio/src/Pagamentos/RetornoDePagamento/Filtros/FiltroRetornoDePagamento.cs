/*
 * Carries the criteria for looking up payment returns: a contract, a set of status ids, an
 * optional order-date range and a flag asking for combo descriptions.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros
{
    public class FiltroRetornoDePagamento
    {
        public FiltroRetornoDePagamento()
        {
            // Starts as an empty list, so callers can add ids without a null check.
            StatusIds = new List<int>();
        }

        public int ContratoId { get; set; }

        public List<int> StatusIds { get; set; }

        public DateTime? dataDaOrdemIni { get; set; }

        public DateTime? dataDaOrdemFim { get; set; }

        public bool PreencherCombo { get; set; }
    }
}
