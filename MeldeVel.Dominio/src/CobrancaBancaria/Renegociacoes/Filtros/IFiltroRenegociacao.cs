/*
 * Base filter contract that returns a Renegociacao predicate as an expression tree, so a LINQ
 * provider can translate it.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
	public interface IFiltroRenegociacao
	{
		Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro();
	}
}
