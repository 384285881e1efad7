/*
 * Base contract for print-document filters, each yielding a predicate expression tree over
 * DocumentoImpressao.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressao
    {
        Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro();
    }
}
