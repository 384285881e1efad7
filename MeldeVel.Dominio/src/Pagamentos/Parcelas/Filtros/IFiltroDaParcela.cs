/*
 * Declares the filters for instalments as one base interface and a family of derived ones, each
 * holding the value of one criterion, such as status, key, supplier, branch, document type or
 * means of payment. The base method turns whatever a filter holds into an expression tree over
 * Parcela. ITodasAsParcelas.ObtemAbertaPor takes any number of these filters through the base
 * type.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Parcelas.Filtros
{
    public interface IFiltroDaParcela
    {
        /// <summary>
        /// As an expression tree, the predicate can be translated by a query provider instead of
        /// run on objects in memory.
        /// </summary>
        Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro();
    }
    
    public interface IFiltroPorStatusDaParcela : IFiltroDaParcela
    {
        /// <summary>
        /// There are two separate flags rather than one StatusDaParcela value, so a single filter
        /// can ask for open and closed instalments together.
        /// </summary>
        bool ParcelasAbertas { get; set; }
        bool ParcelasFechadas { get; set; }
    }
    public interface IFiltroPorChave : IFiltroDaParcela
    {
        /// <summary>
        /// Together these three values pick out one instalment, which is why
        /// ITodasAsParcelas.ObtemParcelaAbertaPor takes this filter and returns a single Parcela
        /// rather than a list.
        /// </summary>
        int NumeroInterno { get; set; }
        int NumeroDaParcela { get; set; }
        TiposDeDocumentosDaParcelaEnum TipoDeDocumento { get; set; }
    }
    public interface IFiltroPorFornecedor : IFiltroDaParcela
    {
        string CardCode { get; set; }
    }
    public interface IFiltroPorGrupoParceiro : IFiltroDaParcela
    {
        int CodigoGrupo { get; set; }
    }
    public interface IFiltroPorFilial : IFiltroDaParcela
    {
        List<int> CodigoDaFilial { get; set; }
    }

    public interface IFiltroPorTipoDeDocumento : IFiltroDaParcela
    {
        List<TiposDeDocumentosDaParcelaEnum> TiposDeDocumentosDaParcelas { get; set; }
    }

    public interface IFiltroPorNumRefFornecedor : IFiltroDaParcela
    {
        string NumRefFornecedor { get; set; }
    }
    public interface IFiltroPorBloqueioDePagamento : IFiltroDaParcela
    {
        bool BloqueioDePagamento { get; set; }
    }
    public interface IFiltroPorNumeroDoDocumento : IFiltroDaParcela
    {
        /// <summary>
        /// Holds a list of numbers, so one filter can match several documents.
        /// </summary>
        List<int> NumeroDoDocumento { get; set; }
    }
    public interface IFiltroPorNumeroDaNota : IFiltroDaParcela
    {
        List<int> NumerosDaNotaFiscal { get; set; }
    }
    
    public interface IFiltroPorChaveDeNfe : IFiltroDaParcela
    {
        string ChaveDaNfe { get; set; }
    }

    public interface IFiltroPorPagamento : IFiltroDaParcela
    {
        int CodigoDoPagamento { get; set; }
    }
    
    public interface IFiltroPorFormaPagamento : IFiltroDaParcela
    {
        string FormaDePagamento { get; set; }
    }
    
    public interface IFiltroPorProjeto : IFiltroDaParcela
    {
        string Projeto { get; set; }
    }

    public interface IFiltroPorMeioDePagamento : IFiltroDaParcela
    {
        List<TiposDeMeioPagamento> TiposDeMeioPagamento { get; set; }
    }
}
