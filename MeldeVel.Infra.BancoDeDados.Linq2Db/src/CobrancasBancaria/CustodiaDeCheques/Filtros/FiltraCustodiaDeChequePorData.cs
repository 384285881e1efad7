/*
 * Builds an inclusive date range on DataCheque in which either bound can be left open.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorData:IFiltraCustodiaDeChequePorData
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
            // Example: with start 1 March and end 31 March, a cheque dated 31 March still matches
            // because both comparisons include their bound.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataCheque >= DataDeInicio && m.DataCheque <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataCheque <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataCheque >= DataDeInicio;
            }

            // When neither date is set, no expression is returned, so callers must check for null
            // before adding this filter to a query.
            return null;
        }
    }
}
