using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    /// <summary>
    /// Payment date range; both bounds inclusive, either may be open. Unpaid lines never match.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorPagamento : IFiltraAdminCreditoRemessaLinhaPorPagamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return l => l.DataPagamento >= DataDeInicio.Value && l.DataPagamento <= DataDeTermino.Value;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return l => l.DataPagamento <= DataDeTermino.Value;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return l => l.DataPagamento >= DataDeInicio.Value;
            }

            // With neither bound set there is no filter; the combiner skips null.
            return null;
        }
    }
}
