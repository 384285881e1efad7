/*
 * Describes an internal reconciliation and its lines in memory; no columns are mapped, and the
 * constructor starts Linhas empty.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Sbo.ReconciliacoesInterna
{
    public class ReconciliacaoInternaSap
    {
        public ReconciliacaoInternaSap()
        {
            Linhas = new List<ReconciliacaoInternaSapLinha>();
        }

        public int Tipo { get; set; }
        /// <summary>
        /// Casts between Tipo and the enum with no validation, so any int in Tipo reads back as an
        /// enum value, named or not, and setting TipoEnum overwrites Tipo.
        /// </summary>
        public TipoReconcilicaoInternaEnum TipoEnum { get => (TipoReconcilicaoInternaEnum)Tipo; set => Tipo = (int) value; }

        public int Numero { get; set; }

        public DateTime DataReconciliacao { get; set; }

        public List<ReconciliacaoInternaSapLinha> Linhas { get; set; }
        public string ContaRazao { get; set; }
        public int FilialId { get; set; }
    }

    public class ReconciliacaoInternaSapLinha
    {
        public int NumeroTransacao { get; set; }
        public DateTime DataLancamento { get; set; }
        public double ValorConciliacao { get; set; }

        public TipoDebitoCreditoEnum DebitoCreditoEnum { get; set; }

        public int TrasacaoIdLinha { get; set; }
    }
}
