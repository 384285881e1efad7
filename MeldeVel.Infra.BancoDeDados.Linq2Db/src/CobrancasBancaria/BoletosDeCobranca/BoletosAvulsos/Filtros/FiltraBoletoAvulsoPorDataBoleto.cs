/*
 * Turns an optional date range into a predicate on BoletoAvulso.Data, with inclusive bounds and
 * either end allowed to stay open.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorDataBoleto : IFiltraBoletoAvulsoPorDataBoleto
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // Both bounds are inclusive; if Data carries a time of day, a DataDeTermino at
            // midnight excludes later times on that same day.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return (m) => m.Data >= DataDeInicio.Value && m.Data <= DataDeTermino.Value;

            if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
                return (m) => m.Data <= DataDeTermino.Value;

            if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
                return (m) => m.Data >= DataDeInicio.Value;

            // With neither date set, no predicate is produced, meaning no date restriction; the
            // repository's MontaExpressaoDeFiltro skips null results like this one.
            return null;
        }
    }
}
