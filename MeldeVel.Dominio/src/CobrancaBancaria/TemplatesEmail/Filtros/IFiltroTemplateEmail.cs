/*
 * Filters TemplateEmail queries through an expression tree, which a LINQ provider can translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros
{
    public interface IFiltroTemplateEmail
    {
        Expression<Func<TemplateEmail, bool>> ObterExpressaoParaFiltro();
    }
}
