/*
 * Builds an inclusive date-range filter on DataTransferencia that compares only the date part,
 * with either bound optional.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorVencimento : IFiltraTransferenciaEntreContaPorVencimento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        /// <summary>
        /// With neither bound set this returns null, and the repository then skips the filter, so
        /// it adds no condition. For example, if only DataDeInicio is set to midnight of some day,
        /// every transfer on or after that day is kept whatever its time, because .Date drops the
        /// time.
        /// </summary>
        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                return x => x.DataTransferencia.Date >= DataDeInicio && x.DataTransferencia.Date <= DataDeTermino;
            }
            else if(DataDeInicio == null && DataDeTermino != null)
            {
                return x => x.DataTransferencia.Date <= DataDeTermino;
            }
            else if(DataDeInicio != null && DataDeTermino == null)
            {
                return x=> x.DataTransferencia.Date >= DataDeInicio;
            }

            return null;
        }
    }
}
