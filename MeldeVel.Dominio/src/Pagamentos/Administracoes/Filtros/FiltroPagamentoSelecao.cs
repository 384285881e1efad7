/*
 * Holds the criteria of a payment selection as settable values: contract and partner codes, two
 * type codes, an optional due-date range, status and situation id lists, and a combo-filling flag.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoSelecao
    {
        /// <summary>
        /// Starts both id lists empty, so callers can add ids without a null check.
        /// </summary>
        public FiltroPagamentoSelecao()
        {
            StatusIds = new List<int>();
            SituacaoIds = new List<int>();
        }
        public int ContratoCodigo { get; set; }
        public string ParceiroCodigo { get; set; }
        public int TipoPagamento { get; set; }
        public int TipoDaOrdemDePagamento { get; set; }
        public DateTime? VencimentoInicio { get; set; }
        public DateTime? VencimentoTermino { get; set; }
        public List<int> StatusIds { get; set; }
        public List<int> SituacaoIds { get; set; }
        public bool PreencherCombo { get; set; }
    }
}
