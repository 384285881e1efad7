/*
 * A movement filter variant that carries a list of LancamentoContabilIds for its predicate.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorLancamentoContabilId : IFiltraMovimentoDeCartao
    {
        List<int> LancamentoContabilIds { get; set; }
    }
}
