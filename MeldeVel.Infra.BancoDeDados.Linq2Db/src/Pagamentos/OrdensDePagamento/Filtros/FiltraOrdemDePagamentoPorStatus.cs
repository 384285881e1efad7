/*
 * Builds a predicate that keeps payment orders whose StatusId, cast to Int32, appears in
 * ListaDeStatus; the list is read when the expression is evaluated or translated, not when it is
 * built.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.Filtros
{
    public class FiltraOrdemDePagamentoPorStatus : IFiltraOrdemDePagamentoPorStatus
    {
        public Expression<Func<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s =>
                ListaDeStatus.Contains((Int32)s.StatusId);
        }

        public List<Int32> ListaDeStatus { get; set; }
    }
}
