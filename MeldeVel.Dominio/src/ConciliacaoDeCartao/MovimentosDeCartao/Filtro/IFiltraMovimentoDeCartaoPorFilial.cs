/*
 * A movement filter variant that carries a list of branch ids, FilialIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorFilial : IFiltraMovimentoDeCartao
    {
        List<int> FilialIds { get; set; }
    }
}
