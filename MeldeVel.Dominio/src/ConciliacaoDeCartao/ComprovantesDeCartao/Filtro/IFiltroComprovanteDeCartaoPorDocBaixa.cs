/*
 * Receipt filter by a single integer DocBaixa value, exposed as a predicate expression.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorDocBaixa : IFiltroComprovanteDeCartao
{
    int DocBaixa { get; set; }
}
