/*
 * Receipt filter over a list of branch ids, yielding a predicate expression.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorFilial : IFiltroComprovanteDeCartao
{
    List<int> FilialIds { get; set; }
}
