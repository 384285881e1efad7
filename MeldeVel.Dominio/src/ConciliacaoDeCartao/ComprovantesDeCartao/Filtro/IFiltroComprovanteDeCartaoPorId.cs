/*
 * Receipt filter over a list of receipt ids, yielding a predicate expression.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorId : IFiltroComprovanteDeCartao
{
    List<int> ListIds { get; set; }
}
