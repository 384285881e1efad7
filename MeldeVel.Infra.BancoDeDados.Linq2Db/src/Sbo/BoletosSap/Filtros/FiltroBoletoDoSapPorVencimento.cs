/*
 * Builds a due-date filter for SAP boletos from an optional start and end date, applying whichever
 * bounds are set, the same way as the document-date filter.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorVencimento : IFiltroBoletoDoSapPorVencimento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // Both bounds are inclusive, so a boleto due exactly on either one passes.
                return m => m.DataVencimento >= DataDeInicio && m.DataVencimento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataVencimento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataVencimento >= DataDeInicio;
            }

            // With neither date set, the result is null rather than an always-true expression, so
            // no due-date restriction is produced.
            return null;
        }
    }
}
