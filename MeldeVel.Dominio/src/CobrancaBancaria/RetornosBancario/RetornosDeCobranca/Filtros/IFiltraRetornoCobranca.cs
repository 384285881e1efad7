/*
 * Base filter contract that returns a RetornoCobranca predicate as an expression tree for LINQ
 * queries.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros
{
	public interface IFiltraRetornoCobranca
	{
		Expression<Func<RetornoCobranca, bool>> ObterExpressaoParaFiltro();
	}
}
