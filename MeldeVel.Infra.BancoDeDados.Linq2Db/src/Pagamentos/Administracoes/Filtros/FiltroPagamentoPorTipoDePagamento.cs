/*
 * Filters pagamentos whose TipoMeioPagamento equals TipoDePagamento.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
	public class FiltroPagamentoPorTipoDePagamento : IFiltroPagamentoPorTipoPagamento
	{
		public int TipoDePagamento
		{
			get; set;
		}
		public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
		{
			// This is the single-value form of FiltroPagamentoPorMeiosDePagamento; an unset
			// property stays zero and matches type zero.
			return c => c.TipoMeioPagamento == TipoDePagamento;
		}
	}
}
