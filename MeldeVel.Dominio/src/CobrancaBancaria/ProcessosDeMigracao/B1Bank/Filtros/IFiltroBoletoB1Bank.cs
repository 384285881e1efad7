/*
 * Contract for filters that build an expression tree predicate over BoletoB1Bank.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public interface IFiltroBoletoB1Bank
    {
        Expression<Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro();
    }
}
