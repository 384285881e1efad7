/*
 * Turns an optional date range into a remittance predicate, applying each bound only when it is
 * set, with both bounds inclusive.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.Filtros
{
    public class FiltraRemessaCobrancaPorData : IFiltraRemessaCobrancaPorData
    {
        public Expression<Func<RemessaCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // Both comparisons include equality, so with start S and end E a remittance whose Data
            // is exactly E is kept.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue) return m => m.Data >= DataDeInicio && m.Data <= DataDeTermino;
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue) return m => m.Data <= DataDeTermino;
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue) return m => m.Data >= DataDeInicio;
            // With neither bound set the result is null rather than an always-true predicate, so
            // the caller receives no expression.
            return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
