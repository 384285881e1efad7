/*
 * Builds a predicate that keeps payment orders whose CodigoDoContratoBancario is in
 * ContratosCodigo; the list is read when the expression is evaluated or translated, not when it is
 * built.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.Filtros
{
    public class FiltraOrdemDePagamentoPorContrato : IFiltraOrdemDePagamentoPorContrato
    {
        public Expression<Func<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s =>
                ContratosCodigo.Contains(s.CodigoDoContratoBancario);
        }

        public List<int> ContratosCodigo { get; set; }
    }
}
