/*
 * Builds a range predicate on the calendar day of DataTransferencia from two optional bounds,
 * returning null when neither is set so no condition is added.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorVencimento : IFiltraTransferenciaParaClientePorVencimento
    {
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // .Date drops the time of DataTransferencia but not of the bounds. A transfer at 15:00
            // still matches when DataDeTermino is midnight of that day, yet with DataDeInicio at
            // 10:00 no transfer on that same day matches.
            if (DataDeInicio != null && DataDeTermino != null)
                return (x) => x.DataTransferencia.Date >= DataDeInicio && x.DataTransferencia.Date <= DataDeTermino;
            else if (DataDeInicio == null && DataDeTermino != null)
                return (x) => x.DataTransferencia.Date <= DataDeTermino;
            else if (DataDeInicio != null && DataDeTermino == null)
                return (x) => x.DataTransferencia.Date >= DataDeInicio;
            else return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
