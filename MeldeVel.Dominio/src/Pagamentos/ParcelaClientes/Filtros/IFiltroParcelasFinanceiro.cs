/*
 * Declares the filters for customer instalments. Each one carries its own criterion, and through
 * the base interface it turns that criterion into an expression tree over ParcelaCliente, so a
 * caller can pass any of them on as a predicate without knowing which kind it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros
{
    public interface IFiltroParcelaCliente
    {
        /// <summary>
        /// Returns an Expression rather than a compiled delegate, so a LINQ provider can read and
        /// translate the condition instead of running it in memory.
        /// </summary>
        Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro();
    }

    public interface IFiltroParcelasClientePorTipoDeDocumento : IFiltroParcelaCliente
    {
        List<TiposDeDocumentosDaParcelaClienteEnum> TiposDeDocumentosDaParcelas { get; set; }
    }
    
    public interface IFiltroParcelasClientePorFilial : IFiltroParcelaCliente
    {
        List<int> CodigosDaFilial { get; set; }
    }
    
    public interface IFiltroParcelasClientePorNumeroDoDocumento : IFiltroParcelaCliente
    {
        int NumeroDoDocumento { get; set; }
    }

    public interface IFiltroParcelasClientePorNumeroDoDocumentos : IFiltroParcelaCliente
    {
        /// <summary>
        /// Holds a list of document numbers, where the interface above holds a single number.
        /// </summary>
        List<int> NumeroDoDocumentos { get; set; }
    }
    
    public interface IFiltroParcelasClientePorCodigoCliente : IFiltroParcelaCliente
    {
        string CodigoParceiro { get; set; }
    }

    public interface IFiltroParcelasClientePorBloqueioDePagamento : IFiltroParcelaCliente
    {
        bool FiltrasBloqueioDePagamento { get; set; }
    }
    
    public interface IFiltroParcelasClientePorSaldoPositivo : IFiltroParcelaCliente
    {
        bool FiltrasSaldoPositivo { get; set; }
    }
}
