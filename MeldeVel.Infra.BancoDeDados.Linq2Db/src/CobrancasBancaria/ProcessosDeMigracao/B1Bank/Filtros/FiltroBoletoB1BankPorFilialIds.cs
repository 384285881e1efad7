/*
 * Supplies a BoletoB1Bank predicate that keeps boletos whose FilialId is one of FilialIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.Filtros;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public class FiltroBoletoB1BankPorFilialIds : IFiltroBoletoB1BankPorFilialIds
    {
        public Expression<System.Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            // FilialIds is reached through this instance at evaluation time, and an empty list
            // matches no boleto.
            return s => FilialIds.Contains(s.FilialId);
        }

        public List<int> FilialIds {get; set;}
    }
}
