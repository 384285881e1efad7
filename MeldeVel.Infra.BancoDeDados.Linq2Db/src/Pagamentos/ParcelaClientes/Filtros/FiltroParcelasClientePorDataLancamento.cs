using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorDataLancamento : IFiltroParcelasClientePorDataLancamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        /// <summary>
        /// Inclusive bounds compared against DataLancamento. One missing bound leaves that side
        /// open; with neither set this returns null and the repository skips it.
        /// </summary>
        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataLancamento >= DataDeInicio && c.DataLancamento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataLancamento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return c => c.DataLancamento >= DataDeInicio;
            }
            else
                return null;
        }
    }
}
