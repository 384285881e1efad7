/*
 * Builds a predicate that keeps returns whose StatusId is in ListaDeStatus, which is read from the
 * instance when the query is translated.
 */
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento.Filtros
{
    public class FiltraRetornoDeOrdemDePagamentoPorStatus : IFiltraRetornoDeOrdemDePagamentoPorStatus
    {
        public Expression<Func<RetornoDeOrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return r => ListaDeStatus.Contains(r.StatusId);
        }

        public List<int> ListaDeStatus { get; set; }
    }
}
