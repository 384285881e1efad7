/*
 * Filters pagamentos by Vencimento within an optional date range whose bounds are inclusive.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorVencimento : IFiltroPagamentoPorVencimento
    {
        public DateTime? DataDeInicio
        {
            get; set;
        }
        public DateTime? DataDeTermino
        {
            get; set;
        }
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // There are three cases, set by which bounds are given: both give S ≤ Vencimento ≤ E,
            // only an end gives Vencimento ≤ E, and only a start gives Vencimento ≥ S.
            if (DataDeInicio != null && DataDeTermino != null)
                return c => c.Vencimento >= DataDeInicio && c.Vencimento <= DataDeTermino;
            if (DataDeInicio == null && DataDeTermino != null)
                return c => c.Vencimento <= DataDeTermino;
            if (DataDeInicio != null && DataDeTermino == null)
                return c => c.Vencimento >= DataDeInicio;
            // With no bound set, the method returns null instead of a predicate.
            return null;
        }
    }
}
