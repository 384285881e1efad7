/*
 * Filters boletos by DueDate within an optional date range whose bounds are inclusive.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorVencimento : FiltroBoleto, IFiltroBoletoPorVencimento
    {
        public DateTime? DataDeInicio
        {
            get; set;
        }
        public DateTime? DataDeTermino
        {
            get; set;
        }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With both bounds set the range is closed: a start S and an end E keep boletos due on
            // S, on E and in between.
            if (DataDeInicio != null && DataDeTermino != null)
                return c => c.DueDate >= DataDeInicio && c.DueDate <= DataDeTermino;
            if (DataDeInicio == null && DataDeTermino != null)
                return c => c.DueDate <= DataDeTermino;
            if (DataDeInicio != null && DataDeTermino == null)
                return c => c.DueDate >= DataDeInicio;
            // With neither bound set the method returns null instead of a match-all predicate, so
            // the caller gets no expression to apply.
            return null;
        }
    }
}
