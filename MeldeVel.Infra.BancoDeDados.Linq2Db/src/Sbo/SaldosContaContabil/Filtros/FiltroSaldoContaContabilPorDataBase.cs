/*
 * Supplies a predicate that keeps only balance rows dated strictly before DataBase.
 */
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil.Filtros
{
    public class FiltroSaldoContaContabilPorDataBase : IFiltroSaldoContaContabil, IFiltroSaldoContaContabilPorDataBase
    {
        public Expression<Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> ObterExpressaoParaFiltro()
        {
            // The comparison is strict, so lines dated exactly at DataBase are left out of the
            // balance.
            return s => s.DataSaldo < DataBase;
        }

        public DateTime DataBase { get; set; }
    }
}
