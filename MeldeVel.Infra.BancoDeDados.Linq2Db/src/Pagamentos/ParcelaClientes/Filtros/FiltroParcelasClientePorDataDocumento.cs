/*
 * Turns an optional document-date range into a condition on DataDocumento. Both bounds are
 * inclusive, and a missing bound leaves that side open.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorDataDocumento : IFiltroParcelasClientePorDataDocumento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With both bounds set, rows from the start date through the end date are kept, and
            // both ends are included.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataDocumento >= DataDeInicio && c.DataDocumento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // With only the end set, every row up to and including it is kept.
                return c => c.DataDocumento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                // With only the start set, the range is open after it; with neither set, the
                // method returns null and no date condition is added.
                return c => c.DataDocumento >= DataDeInicio;
            }
            else
                return null;
        }
    }
}
