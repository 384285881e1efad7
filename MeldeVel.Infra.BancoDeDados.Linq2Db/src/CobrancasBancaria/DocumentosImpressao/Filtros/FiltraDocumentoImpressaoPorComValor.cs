/*
 * Builds a predicate that drops documents whose TotalDocumento is exactly zero. The filter has no
 * settings.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
	public class FiltraDocumentoImpressaoPorComValor : IFiltraDocumentoImpressaoPorComValor
	{
		public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
		{
			// Only zero is excluded, so totals of -5 or 5 both pass.
			return d => d.TotalDocumento != 0;
		}
	}
}
