/*
 * Carries criteria for querying sale movements: a branch id plus processing and due-date start and
 * end bounds, each nullable so either end can stay empty.
 */
using System;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroMovimentoDeVendaEExtrato
    {
        public int FilialId { get; set; }
        public DateTime? ProcessamentoInicial { get; set; }
        public DateTime? ProcessamentoFinal { get; set; }
        public DateTime? VencimentoInicial { get; set; }
        public DateTime? VencimentoFinal { get; set; }
    }
}
