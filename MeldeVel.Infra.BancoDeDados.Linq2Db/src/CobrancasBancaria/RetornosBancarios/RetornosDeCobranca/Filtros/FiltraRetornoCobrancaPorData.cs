/*
 * Builds a predicate on DataArquivo from optional start and end dates. It picks an inclusive
 * range, a single bound, or no filter at all, depending on which dates are set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.Filtros
{
    public class FiltraRetornoCobrancaPorData : IFiltraRetornoCobrancaPorData
    {
        public Expression<Func<RetornoCobranca, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // Both bounds are inclusive: a start of 1 and an end of 10 keeps records dated 1
                // through 10.
                return m => m.DataArquivo >= DataDeInicio && m.DataArquivo <= DataDeTermino;
            }
            if (DataDeInicio == null && DataDeTermino != null)
            {
                return m => m.DataArquivo <= DataDeTermino;
            }
            if (DataDeInicio != null && DataDeTermino == null)
            {
                return m => m.DataArquivo >= DataDeInicio;
            }

            // With neither date set, the caller gets null rather than a match-all expression.
            return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
