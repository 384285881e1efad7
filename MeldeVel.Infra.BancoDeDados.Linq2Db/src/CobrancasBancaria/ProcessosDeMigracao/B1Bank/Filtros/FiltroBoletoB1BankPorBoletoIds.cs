/*
 * Supplies a BoletoB1Bank predicate that keeps boletos whose Codigo appears in Ids.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public class FiltroBoletoB1BankPorBoletoIds : IFiltroBoletoB1BankPorBoletoIds
    {
        public Expression<System.Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            // Ids is reached through this instance, so the list is read when the expression is
            // evaluated, not when this method returns.
            return s => Ids.Contains(s.Codigo);
        }

        public List<int> Ids {get; set;}
    }
}
