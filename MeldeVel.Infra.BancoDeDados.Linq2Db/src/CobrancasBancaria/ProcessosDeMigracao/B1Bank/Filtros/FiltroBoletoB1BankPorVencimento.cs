/*
 * Builds an inclusive date-range predicate on BoletoB1Bank.DataVencimento from two optional
 * bounds, or returns null when neither bound is set.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public class FiltroBoletoB1BankPorVencimento : IFiltroBoletoB1BankPorVencimento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public Expression<Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                // The lambdas read the properties through this, so their values are taken when the
                // expression is evaluated or translated, not when it is returned. For example,
                // bounds of 1 and 31 March keep both endpoints.
                return m => m.DataVencimento >= DataDeInicio && 
                            m.DataVencimento <= DataDeTermino;
            }
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return m => m.DataVencimento <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return m => m.DataVencimento >= DataDeInicio;
            }

            return null;
        }
    }
}
