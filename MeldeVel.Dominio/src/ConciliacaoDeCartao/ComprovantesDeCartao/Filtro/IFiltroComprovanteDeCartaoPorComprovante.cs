/*
 * Receipt filter by a single receipt number string, turned into a predicate by
 * ObterExpressaoLambdaParaFiltro.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorComprovante : IFiltroComprovanteDeCartao
{
    string Comprovante { get; set; }
}
