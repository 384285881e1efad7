/*
 * Receipt filter by cancellation status, held as an int rather than a bool.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorStatusCancelado : IFiltroComprovanteDeCartao
{
    int Cancelado { get; set; }
}
