/*
 * Defines the criteria for querying BoletoAvulso records. Each filter yields a LINQ expression
 * tree over BoletoAvulso, and each derived interface adds one settable criterion: ids, companies,
 * status ids, payment form or partner code. Arrays of these filters are what
 * ITodosOsBoletoAvulso.ObterPor accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros
{
    public interface IFiltraBoletoAvulsoPorIds : IFiltraBoletoAvulso
    {
        List<int> Ids { get; set; }
    }

    public interface IFiltraBoletoAvulsoPorEmpresa : IFiltraBoletoAvulso
    {
        List<int> EmpresasId { get; set; }
    }

    public interface IFiltraBoletoAvulsoPorStatusIds : IFiltraBoletoAvulso
    {
        List<int> StatusIds { get; set; }
    }

    public interface IFiltraBoletoAvulsoPorFormaDePagamento : IFiltraBoletoAvulso
    {
        string FormaDePagamento { get; set; }
    }

    public interface IFiltraBoletoAvulsoPorCodigoParceiro : IFiltraBoletoAvulso
    {
        string CodigoParceiro { get; set; }
    }

    public interface IFiltraBoletoAvulso
    {        
        /// <summary>
        /// The result is an Expression rather than a delegate, so the predicate stays inspectable
        /// and a LINQ provider can translate it instead of running it in memory.
        /// </summary>
        Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro();
    }
}
