/*
 * Receipt filter by write-off status, held as an int rather than a bool.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorStatusBaixa : IFiltroComprovanteDeCartao
{
    int Baixado { get; set; }
}
