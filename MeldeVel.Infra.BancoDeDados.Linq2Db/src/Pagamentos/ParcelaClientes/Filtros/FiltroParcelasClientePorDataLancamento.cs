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
        /// Inclusive bounds compared against DataDocumento. One missing bound leaves that side
        /// open; with neither set this returns null and the repository skips it.
        /// </summary>
        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataDocumento >= DataDeInicio && c.DataDocumento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.DataDocumento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return c => c.DataDocumento >= DataDeInicio;
            }
            else
                return null;
        }
    }
}
