/*
 * Builds a range predicate on DataLancamento from two optional bounds, or returns null when
 * neither bound is set so the repository adds no condition for it.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorDataDeLancamento : IFiltraTransferenciaParaClientePorDataDeLancamento
    {
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {

            // Each bound that is set is inclusive and is compared with the full value, time
            // included. With DataDeTermino at midnight, a DataLancamento at 10:00 that same day is
            // excluded.
            if (DataDeInicio != null && DataDeTermino != null)
                return (x) => x.DataLancamento >= DataDeInicio && x.DataLancamento <= DataDeTermino;
            else if (DataDeInicio == null && DataDeTermino != null)
                return (x) => x.DataLancamento <= DataDeTermino;
            else if (DataDeInicio != null && DataDeTermino == null)
                return (x) => x.DataLancamento >= DataDeInicio;
            else return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
