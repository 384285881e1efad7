using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Payment date range; both bounds inclusive, either may be open. Unpaid slips never match.
    /// </summary>
    public class FiltraBoletoCobrancaPorDataDoPagamento : IFiltraBoletoCobrancaPorDataDoPagamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataDoPagamento >= DataDeInicio.Value && m.DataDoPagamento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataDoPagamento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataDoPagamento >= DataDeInicio.Value;
            }

            // With neither bound set there is no filter; the combiner skips null.
            return null;
        }
    }
}
