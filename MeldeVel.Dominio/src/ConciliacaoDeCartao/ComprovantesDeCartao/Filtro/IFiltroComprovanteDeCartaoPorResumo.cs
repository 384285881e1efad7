/*
 * Receipt filter by an integer summary number, yielding a predicate expression.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorResumo : IFiltroComprovanteDeCartao
{
    int NumeroDoResumo { get; set; }
}
