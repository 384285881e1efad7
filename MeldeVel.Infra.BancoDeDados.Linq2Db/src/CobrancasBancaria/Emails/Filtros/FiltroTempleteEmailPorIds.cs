/*
 * Builds a filter expression that selects email templates whose Codigo appears in TemplateIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.Filtros
{
    public class FiltroTempleteEmailPorIds : IFiltroTempleteEmailPorIds
    {
        public List<int> TemplateIds { get; set; }

        public Expression<Func<TemplateEmail, bool>> ObterExpressaoParaFiltro()
        {
            // The expression tests membership in TemplateIds, so an empty list selects no
            // templates.
            return x => TemplateIds.Contains(x.Codigo);
        }
    }
}
