/*
 * Turns an optional range on DataVencimento into a predicate on BoletoDeCobranca, with inclusive
 * bounds and either end allowed to stay open.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorVencimento : IFiltraBoletoCobrancaPorVencimento
    {
        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // Both set gives a closed range; only DataDeTermino gives an upper bound; only
            // DataDeInicio gives a lower bound.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // If DataVencimento carries a time of day, a DataDeTermino at midnight leaves out
                // later times on that day.
                return (m) => m.DataVencimento >= DataDeInicio.Value && m.DataVencimento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return (m) => m.DataVencimento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return (m) => m.DataVencimento >= DataDeInicio.Value;
            }

            // With neither date set, no predicate is returned, meaning no restriction on
            // DataVencimento.
            return null;
        }

        /// <summary>
        /// Both dates are declared below the method and are read when it runs; they are captured
        /// again for query translation.
        /// </summary>
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
