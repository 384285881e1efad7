/*
 * Supplies a filter expression that keeps payment orders whose Codigo is in ListaIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.Filtros
{
    public class FiltraOrdemDePagamentosPorCodigos : IFiltraOrdemDePagamentosPorCodigos
    {
        public Expression<Func<OrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures this, so ListaIds is read when the expression is evaluated or
            // translated, not when it is built.
            return s => ListaIds.Contains(s.Codigo);
        }

        public List<int> ListaIds { get; set; }
    }
}
