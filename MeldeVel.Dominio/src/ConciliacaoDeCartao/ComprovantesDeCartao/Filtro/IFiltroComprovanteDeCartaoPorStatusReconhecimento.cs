/*
 * Receipt filter by recognition status, held as an int rather than a bool.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorStatusReconhecimento : IFiltroComprovanteDeCartao
{
    int Reconhecido { get; set; }
}
