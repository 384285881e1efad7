/*
 * Builds a range predicate on DataDoPagamento from two optional bounds, returning null when
 * neither is set so the combined query ignores this filter.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorDataPagamento : IFiltraTransferenciaParaClientePorDataPagamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {

            // Only the bounds that are set enter the expression, and the both-null branch returns
            // null, which ObterExpressaoDeFiltro skips. Bounds are inclusive, so a DataDoPagamento
            // equal to DataDeTermino still matches.
            if (DataDeInicio != null && DataDeTermino != null)
                return (x) => x.DataDoPagamento >= DataDeInicio && x.DataDoPagamento <= DataDeTermino;
            else if (DataDeInicio == null && DataDeTermino != null)
                return (x) => x.DataDoPagamento <= DataDeTermino;
            else if (DataDeInicio != null && DataDeTermino == null)
                return (x) => x.DataDoPagamento >= DataDeInicio;
            else return null;
        }
    }
}
