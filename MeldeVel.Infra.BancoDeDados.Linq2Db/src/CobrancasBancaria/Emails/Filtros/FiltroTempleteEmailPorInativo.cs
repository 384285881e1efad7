/*
 * Builds a filter expression that selects email templates by their Inativo flag.
 */
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.Filtros
{
    public class FiltroTempleteEmailPorInativo : IFiltroTempleteEmailPorInativo
    {
        public bool Inativo { get; set; }

        public Expression<Func<TemplateEmail, bool>> ObterExpressaoParaFiltro()
        {
            // This is an equality test, so false selects only active templates, never both kinds.
            return x => x.Inativo == Inativo;
        }
    }
}
