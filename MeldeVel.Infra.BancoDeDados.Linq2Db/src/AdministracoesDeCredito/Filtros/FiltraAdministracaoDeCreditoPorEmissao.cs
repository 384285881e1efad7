using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Filtros
{
    /// <summary>
    /// Issue (document) date range; both bounds inclusive, either may be open.
    /// </summary>
    public class FiltraAdministracaoDeCreditoPorEmissao : IFiltraAdministracaoDeCreditoPorEmissao
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return a => a.DataDocumento >= DataDeInicio.Value && a.DataDocumento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return a => a.DataDocumento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return a => a.DataDocumento >= DataDeInicio.Value;
            }

            // With neither bound set there is no filter; the combiner skips null.
            return null;
        }
    }
}
