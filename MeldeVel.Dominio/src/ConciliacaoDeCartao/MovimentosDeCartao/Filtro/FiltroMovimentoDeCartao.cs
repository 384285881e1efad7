/*
 * Carries the criteria for selecting card movements: consolidator and operator codes, start and
 * end bounds for transaction, debit/credit and due dates, lists of ids, an origin number and the
 * reconciliation process value.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public class FiltroMovimentoDeCartao
    {
        /// <summary>
        /// Starts every id list empty rather than null, so callers can Add to them or read Count
        /// without creating the lists first.
        /// </summary>
        public FiltroMovimentoDeCartao()
        {
            ContratoIds = new List<int>();
            DepositoIds = new List<int>();
            FilialIds = new List<int>();
            ImportacaoLinhaIds = new List<int>();
            LancamentoContabilIds = new List<int>();
            StatusIds = new List<int>();
            TipoDeMovimentos = new List<int>();
        }

        public string ConsolidadorCodigo { get; set; }
        public List<int> ContratoIds { get; set; }
        /// <summary>
        /// Nullable, so each date bound can be left unset independently of its pair.
        /// </summary>
        public DateTime? DataTransacaoInicio { get; set; }
        public DateTime? DataTransacaoTermino { get; set; }
        public DateTime? DataDebitoCreditoInicio { get; set; }
        public DateTime? DataDebitoCreditoTermino { get; set; }
        public DateTime? DataVencimentoInicio { get; set; }
        public DateTime? DataVencimentoTermino { get; set; }
        public List<int> DepositoIds { get; set; }
        public List<int> FilialIds { get; set; }
        public List<int> ImportacaoLinhaIds { get; set; }
        public List<int> LancamentoContabilIds { get; set; }
        public string Operadora { get; set; }
        public int Origem { get; set; }
        public List<int> StatusIds { get; set; }
        public List<int> TipoDeMovimentos { get; set; }
        public ProcessoConciliacaoServicoEnum ProcessoConciliacaoServicoEnum { get; set; }
    }
}
