using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Issue (document) date range; both bounds inclusive, either may be open.
    /// </summary>
    public class FiltraBoletoCobrancaPorEmissao : IFiltraBoletoCobrancaPorEmissao
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataDocumento >= DataDeInicio.Value && m.DataDocumento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataDocumento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataDocumento >= DataDeInicio.Value;
            }

            // With neither bound set there is no filter; the combiner skips null.
            return null;
        }
    }
}
