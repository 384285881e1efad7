/*
 * Receipt filter by one installment value, held as a string, yielding a predicate.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorParcela : IFiltroComprovanteDeCartao
{
    string Parcela { get; set; }
}
