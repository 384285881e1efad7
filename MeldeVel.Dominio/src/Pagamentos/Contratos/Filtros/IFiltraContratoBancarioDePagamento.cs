/*
 * Defines filters over bank payment contracts. Every filter yields a predicate as an expression
 * tree. Each sub-interface adds exactly one property for that predicate to read: bank codes,
 * description, branch codes, webhook flag, online-API flag or active status.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Contratos.Filtros
{
    public interface IFiltraContratoBancarioDePagamento
    {
        /// <summary>
        /// It returns an Expression rather than a compiled delegate, so a LINQ query provider can
        /// translate the predicate instead of running it in memory.
        /// </summary>
        Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }

    public interface IFiltraContratoBancarioDePagamentoPorCodigosBancos : IFiltraContratoBancarioDePagamento
    {
        List<string> CodigosBancos { get; set; }
    }

    public interface IFiltraContratoBancarioDePagamentoPorDescricao : IFiltraContratoBancarioDePagamento
    {
        string Descricao { get; set; }
    }

    public interface IFiltraContratoBancarioDePagamentoPorFilial : IFiltraContratoBancarioDePagamento
    {
        /// <summary>
        /// The property is a list, so one filter can match contracts from several branch codes at
        /// once.
        /// </summary>
        List<int> CodigoFilial { get; set; }
    }

    public interface IFiltraContratoBancarioDePagamentoPorHabilitarWebHook: IFiltraContratoBancarioDePagamento
    {
        bool HabilitarWebHook { get; set; }
    }

    public interface IFiltraContratoBancarioDePagamentoPorPagamentoOnlineApi : IFiltraContratoBancarioDePagamento
    {
        bool PagamentoOnlineApi { get; set; }
    }

    public interface IFiltraContratoBancarioDePagamentoPorStatus : IFiltraContratoBancarioDePagamento
    {
        bool Ativo { get; set; }
    }
}
