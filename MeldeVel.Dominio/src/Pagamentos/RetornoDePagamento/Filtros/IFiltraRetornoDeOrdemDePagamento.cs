/*
 * Declares the filters for payment order returns: a base filter that yields an expression tree
 * over RetornoDeOrdemDePagamento, and two that hold lists of contract codes and of statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros
{
    public interface IFiltraRetornoDeOrdemDePagamento
    {
        Expression<Func<RetornoDeOrdemDePagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
    
    public interface IFiltraRetornoDeOrdemDePagamentoPorContrato : IFiltraRetornoDeOrdemDePagamento
    {
        List<int> ContratosCodigo { get; set; }
    }
    
    public interface IFiltraRetornoDeOrdemDePagamentoPorStatus : IFiltraRetornoDeOrdemDePagamento
    {
        /// <summary>
        /// Statuses are held as int rather than StatusDoRetornoDeOrdemDePagamento, so they match
        /// the enum's numbers, for example 2 for Validado.
        /// </summary>
        List<int> ListaDeStatus { get; set; }
    }
}
