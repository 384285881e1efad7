/*
 * Base filter contract for RetornoDeDebitoCc that returns its predicate as an expression tree
 * through ObterExpressaoLambdaParaFiltro.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros
{
	public interface IFiltroRetornoDebitoCc
	{
		Expression<Func<RetornoDeDebitoCc, bool>> ObterExpressaoLambdaParaFiltro();
	}
}
