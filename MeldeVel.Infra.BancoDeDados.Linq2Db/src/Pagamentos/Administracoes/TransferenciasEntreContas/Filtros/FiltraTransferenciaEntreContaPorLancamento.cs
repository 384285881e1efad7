/*
 * Builds an inclusive date-range filter on DataLancamento that compares only the date part, with
 * either bound optional.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorLancamento : IFiltraTransferenciaEntreContaPorLancamento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        /// <summary>
        /// With neither bound set this returns null, and the repository then skips the filter, so
        /// it adds no condition. For example, if only DataDeTermino is set to midnight of some day,
        /// every launch on or before that day is kept whatever its time, because .Date drops the
        /// time.
        /// </summary>
        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                return x => x.DataLancamento.Date >= DataDeInicio && x.DataLancamento.Date <= DataDeTermino;
            }
            else if(DataDeInicio == null && DataDeTermino != null)
            {
                return x => x.DataLancamento.Date <= DataDeTermino;
            }
            else if(DataDeInicio != null && DataDeTermino == null)
            {
                return x=> x.DataLancamento.Date >= DataDeInicio;
            }

            return null;
        }
    }
}
