/*
 * Builds a filter expression on a template's DataCadastro from optional start and end dates, with
 * inclusive bounds. Only the bounds that are set are applied.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails.Filtros
{
    public class FiltroTemplateEmailPorDataCadastro : IFiltroTemplateEmailPorDataCadastro
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<TemplateEmail, bool>> ObterExpressaoParaFiltro()
        {
            // With both dates set, a date equal to either bound passes. With neither set, the
            // method returns null instead of an expression.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.DataCadastro >= DataDeInicio && m.DataCadastro <= DataDeTermino;
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
                return m => m.DataCadastro <= DataDeTermino;
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
                return m => m.DataCadastro >= DataDeInicio;
            else
                return null;
        }
    }
}
