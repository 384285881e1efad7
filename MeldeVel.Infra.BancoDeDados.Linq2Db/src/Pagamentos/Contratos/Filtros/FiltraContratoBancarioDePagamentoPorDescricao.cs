/*
 * Filter object that yields a predicate on contract descriptions, which the contracts repository
 * combines with other filters.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.Filtros
{
    /// <summary>
    /// Matches contracts whose description contains Descricao as a substring.
    /// </summary>
    public class FiltraContratoBancarioDePagamentoPorDescricao : IFiltraContratoBancarioDePagamentoPorDescricao
    {
        public string Descricao { get; set; }

        public Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures the filter instance, so Descricao is read when the query runs,
            // not when the expression is built.
            return c => c.Descricao.Contains(Descricao);
        }
    }
}
