using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Posting date range; both bounds inclusive, either may be open.
    /// </summary>
    public class FiltraBoletoCobrancaPorLancamento : IFiltraBoletoCobrancaPorLancamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataLancamento >= DataDeInicio.Value && m.DataLancamento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataLancamento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataLancamento >= DataDeInicio.Value;
            }

            // With neither bound set there is no filter; the combiner skips null.
            return null;
        }
    }
}
