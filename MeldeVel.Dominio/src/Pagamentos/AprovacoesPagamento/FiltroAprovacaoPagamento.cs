/*
 * Search criteria for payment approvals: branch and status ids, optional date range, partner,
 * origin, user and contract.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public class FiltroAprovacaoPagamento
    {
        /// <summary>
        /// Starts both id lists empty so callers can add to them without null checks; Origens stays
        /// null until assigned.
        /// </summary>
        public FiltroAprovacaoPagamento()
        {
            FilialIds = new List<int>();
            SituacaoIds = new List<int>();
        }

        public List<int> FilialIds { get; set; }
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public List<int> SituacaoIds { get; set; }
        public string ParceiroCodigo { get; set; }
        public EnumOrigemAprovacaoPagamento OrigemAprovacao { get; set; }
        public string Usuario { get; set; }
        public int ContratoCodigo { get; set; }
        public List<string> Origens { get; set; }
    }
}
