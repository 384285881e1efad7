/*
 * Builds a document-date filter for SAP boletos from an optional start and end date, applying
 * whichever bounds are set.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorDataDoDocumento : IFiltroBoletoDoSapPorDataDoDocumento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // Both bounds are inclusive, so a boleto dated exactly on either one passes.
                return m => m.DataDocumento >= DataDeInicio && m.DataDocumento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataDocumento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataDocumento >= DataDeInicio;
            }

            // With neither date set, the result is null rather than an always-true expression, so
            // no document-date restriction is produced.
            return null;
        }
    }
}
