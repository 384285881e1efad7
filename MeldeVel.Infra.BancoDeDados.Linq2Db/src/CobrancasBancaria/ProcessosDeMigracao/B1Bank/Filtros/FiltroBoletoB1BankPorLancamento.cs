/*
 * Supplies a BoletoB1Bank predicate on DataLancamento, choosing a closed range, an upper bound
 * only or a lower bound only, depending on which of the two dates is set.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public class FiltroBoletoB1BankPorLancamento : IFiltroBoletoB1BankPorLancamento
    {
        public Expression<System.Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            // Both bounds are inclusive and compare full DateTime values with the time of day, so
            // an end at midnight leaves out later entries on that same day.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataLancamento >= DataDeInicio && m.DataLancamento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataLancamento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataLancamento >= DataDeInicio;
            }

            // With neither date set there is no filter, and null is returned instead of an
            // expression, so callers must handle that case.
            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
