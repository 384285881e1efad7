/*
 * Turns an optional due-date range into a predicate on DataVencimento. Bounds are inclusive and
 * apply to whichever ends are set.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
	public class FiltraDocumentoImpressaoPorDataDeVencimento : IFiltraDocumentoImpressaoPorDataDeVencimento
	{
		public DateTime? DataDeInicio { get; set; }
		public DateTime? DataDeTermino { get; set; }

		public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
		{
			// With both ends set, a document due exactly on DataDeInicio or exactly on
			// DataDeTermino is kept, because both comparisons use >= and <=.
			if (DataDeInicio.HasValue && DataDeTermino.HasValue)
			{
				return m => m.DataVencimento >= DataDeInicio && m.DataVencimento <= DataDeTermino;
			}
			// Only an upper bound was given, so everything due up to and including DataDeTermino
			// passes.
			if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
			{
				return m => m.DataVencimento <= DataDeTermino;
			}
			if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
			{
				return m => m.DataVencimento >= DataDeInicio;
			}
			// Neither end is set, so the caller receives null instead of a predicate.
			return null;
		}
	}
}
