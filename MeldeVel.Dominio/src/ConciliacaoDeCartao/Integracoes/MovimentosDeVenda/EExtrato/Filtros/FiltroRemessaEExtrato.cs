/*
 * Groups remittance query criteria: a branch id, a status held as a plain int, and nullable
 * processing start and end dates.
 */
using System;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroRemessaEExtrato
    {
        public int FilialId { get; set; }
        public int Status { get; set; }
        public DateTime? ProcessamentoInicio { get; set; }
        public DateTime? ProcessamentoFinal { get; set; }
    }
}
