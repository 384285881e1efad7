/*
 * Carries the criteria for a payment report: payment methods, situation codes, contract, partner,
 * branch and a payment-date range whose ends may be left unset.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros
{
    public class FiltroRelatorioPagamento
    {
        /// <summary>
        /// Starts both lists empty rather than null, so callers can add criteria to them directly.
        /// </summary>
        public FiltroRelatorioPagamento()
        {
            MeioDePagamento = new List<TiposDeMeioPagamento>();
            Situacao = new List<int>();
        }
        public List<TiposDeMeioPagamento> MeioDePagamento { get; set; }
        public List<int> Situacao { get; set; }
        public int ContratoCodigo { get; set; }
        public string ParceiroCodigo { get; set; }
        public int FilialCodigo { get; set; }
        public DateTime? DataPagamentoInicio { get; set; }
        public DateTime? DataPagamentoTermino { get; set; }
    }
}
