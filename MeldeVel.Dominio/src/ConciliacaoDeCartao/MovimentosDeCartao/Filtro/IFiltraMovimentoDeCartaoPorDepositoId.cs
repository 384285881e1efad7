/*
 * A movement filter variant that carries a list of deposit ids, DepositosIds, for its predicate.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorDepositoId : IFiltraMovimentoDeCartao
    {
        List<int> DepositosIds { get; set; }
    }
}
