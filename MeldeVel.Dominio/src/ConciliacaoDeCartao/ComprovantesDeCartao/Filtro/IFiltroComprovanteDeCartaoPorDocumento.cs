/*
 * Receipt filter by one integer document number, exposed as a predicate expression.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorDocumento : IFiltroComprovanteDeCartao
{
    int Documento { get; set; }
}
