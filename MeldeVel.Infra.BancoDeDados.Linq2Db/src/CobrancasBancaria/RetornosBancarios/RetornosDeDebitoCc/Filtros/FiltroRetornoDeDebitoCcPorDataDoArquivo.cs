/*
 * Filters debit returns by DataDoArquivo between two optional inclusive bounds, building one of
 * three expression shapes depending on which bounds are set.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros
{
    public class FiltroRetornoDeDebitoCcPorDataDoArquivo : IFiltroRetornoDeDebitoCcPorDataDoArquivo
    {
        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<RetornoDeDebitoCc, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // An end bound at midnight excludes later times on that day, because full DateTime
                // values are compared.
                return m => m.DataDoArquivo >= DataDeInicio &&
                            m.DataDoArquivo <= DataDeTermino;
            }
            else if (DataDeInicio == null && DataDeTermino.HasValue)
            {
                return m => m.DataDoArquivo <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && DataDeTermino == null)
            {
                return m => m.DataDoArquivo >= DataDeInicio;
            }
            // When neither bound is set the method returns null, which the repository's combiner
            // skips, so no date condition is added.
            return null;
        }
    }
}
