/*
 * Builds a predicate that keeps returns whose contract code is in ContratosCodigo. The lambda
 * captures the instance, so the list is read when the query is translated and must be set by then.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento.Filtros
{
    public class FiltraRetornoDeOrdemDePagamentoPorContrato : IFiltraRetornoDeOrdemDePagamentoPorContrato
    {
        public Expression<Func<RetornoDeOrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return r => ContratosCodigo.Contains(r.CodigoDoContrato);
        }

        public List<int> ContratosCodigo { get; set; }
    }
}
