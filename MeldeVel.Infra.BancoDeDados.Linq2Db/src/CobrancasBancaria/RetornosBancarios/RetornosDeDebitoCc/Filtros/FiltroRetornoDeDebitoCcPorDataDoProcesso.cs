/*
 * Filters debit returns by DataDoProcesso within optional inclusive bounds. Each pairing of set
 * and unset bounds yields its own expression, in the same way as the file-date filter.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros
{
    public class FiltroRetornoDeDebitoCcPorDataDoProcesso : IFiltroRetornoDeDebitoCcPorDataDoProcesso
    {
        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<RetornoDeDebitoCc, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // Both bounds are inclusive. Full DateTime values are compared, so an end bound at
                // midnight drops rows later that day.
                return m => m.DataDoProcesso >= DataDeInicio &&
                            m.DataDoProcesso <= DataDeTermino;
            }
            else if (DataDeInicio == null && DataDeTermino.HasValue)
            {
                return m => m.DataDoProcesso <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && DataDeTermino == null)
            {
                return m => m.DataDoProcesso >= DataDeInicio;
            }
            // When no bound is set the result is null, and the combiner then ignores this filter
            // entirely.
            return null;
        } 
    }
}
