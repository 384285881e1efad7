/*
 * Declares the base for document filters: each filter yields an expression tree over
 * `DocumentoDoSap`.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    public interface IFiltroDocumentoSap
    {
        Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro();
    }
}
