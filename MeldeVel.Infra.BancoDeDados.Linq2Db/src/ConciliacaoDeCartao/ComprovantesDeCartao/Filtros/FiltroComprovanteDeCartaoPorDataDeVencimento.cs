/*
 * Filters receipts on DataDeVencimentoSap between optional bounds. Each bound that is set adds one
 * comparison that includes the bound itself.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorDataDeVencimento: FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorDataDeVencimento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Both bounds set: a start on the 1st and an end on the 10th keep due dates from the
            // 1st through the 10th, both ends included.
            if (DataDeInicio != null && DataDeTermino != null)
            {
                return c => (c.DataDeVencimentoSap >= DataDeInicio) && (c.DataDeVencimentoSap <= DataDeTermino);
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return c => c.DataDeVencimentoSap <= DataDeTermino;
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return c => (c.DataDeVencimentoSap >= DataDeInicio);
            }
            // With neither bound set, callers get null, not a predicate that matches every row.
            return null;
        }
    }
}
