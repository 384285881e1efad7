/*
 * Builds a date-range predicate on a return file's DataArquivo from two optional bounds, both
 * inclusive. Either bound may be left out, which gives an open-ended range.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.Filtros
{
    public class FiltraAdminCreditoRetornoPorData : IFiltraAdminCreditoRetornoPorData
    {
        public Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro()
        {
            // An end bound at midnight excludes files later that same day, since the comparison
            // includes the time.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataArquivo >= DataDeInicio.Value && m.DataArquivo <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataArquivo <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataArquivo >= DataDeInicio.Value;
            }

            // With neither bound set, no predicate is returned.
            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
