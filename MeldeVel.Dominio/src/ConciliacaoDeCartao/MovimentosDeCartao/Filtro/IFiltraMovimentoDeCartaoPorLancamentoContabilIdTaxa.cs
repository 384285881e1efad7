/*
 * A movement filter variant that carries LancamentoContabilTaxaIds, a list kept apart from
 * LancamentoContabilIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa : IFiltraMovimentoDeCartao
    {
        List<int> LancamentoContabilTaxaIds { get; set; }
    }
}
