/*
 * Filter contracts for RemessaCobranca queries. Each filter holds its criterion in a settable
 * property. ObterExpressaoParaFiltro turns that criterion into an expression tree, which a LINQ
 * provider can translate into a query.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros
{
	public interface IFiltraRemessaCobranca
	{
		Expression<Func<RemessaCobranca, bool>> ObterExpressaoParaFiltro();
	}

	public interface IFiltraRemessaCobrancaPorStatus : IFiltraRemessaCobranca
	{
		List<int> StatusIds { get; set; }
	}

	public interface IFiltraRemessaCobrancaPorContrato : IFiltraRemessaCobranca
	{
		int ContratoId { get; set; }
	}

	public interface IFiltraRemessaCobrancaPorTipo : IFiltraRemessaCobranca
	{
		string TipoOcorrencia { get; set; }
	}
}
