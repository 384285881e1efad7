/*
 * Builds a predicate on Renegociacao.Data from an optional start and end date, both inclusive, and
 * returns null when neither date is set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorData : IFiltraRenegociacaoPorData
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            // The lambdas capture this, so the dates are read when the query runs. The branch is
            // fixed at this call, though. With an end of 31 Mar 00:00, a row at 31 Mar 10:00 is
            // excluded.
            if (DataDeInicio != null && DataDeTermino != null)
                return m => m.Data >= DataDeInicio && m.Data <= DataDeTermino;

            if (DataDeInicio == null && DataDeTermino != null)
                return m => m.Data <= DataDeTermino;

            if (DataDeInicio != null && DataDeTermino == null)
                return m => m.Data >= DataDeInicio;

            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
