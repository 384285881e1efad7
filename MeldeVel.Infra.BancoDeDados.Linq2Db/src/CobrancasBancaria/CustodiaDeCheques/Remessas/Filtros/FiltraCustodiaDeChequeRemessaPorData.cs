/*
 * Builds a predicate on remessa Data from two optional bounds, each inclusive. When neither bound
 * is set it returns null, which a combining caller can skip.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public class FiltraCustodiaDeChequeRemessaPorData : IFiltraCustodiaDeChequeRemessaPorData
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<System.Func<CustodiaDeChequeRemessa, bool>> ObterExpressaoParaFiltro()
        {
            // Both bounds set: a remessa whose Data equals either bound still matches, because the
            // checks are >= and <=.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.Data >= DataDeInicio && m.Data <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.Data <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.Data >= DataDeInicio;
            }

            // No bound set gives null rather than a match-all expression, and
            // MontaExpressaoDeFiltro in the repository drops null results.
            return null;
        }
    }
}
