/*
 * Query contract that returns MovimentoDeVendaEExtrato rows for any number of filters passed as
 * params. Each filter supplies its own expression predicate.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public interface ITodosOsMovimentoDeVendaEExtrato
    {
        List<MovimentoDeVendaEExtrato> ObterPor(params IFiltroMovimentoDeVendaEExtrato[] filtros);
    }
}
