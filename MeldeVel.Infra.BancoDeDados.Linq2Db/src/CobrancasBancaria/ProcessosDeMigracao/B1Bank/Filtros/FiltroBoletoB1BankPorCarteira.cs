/*
 * Supplies a BoletoB1Bank predicate that matches CodCarteira exactly against CarteiraCodigo.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.Filtros;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public class FiltroBoletoB1BankPorCarteira: IFiltroBoletoB1BankPorCarteira
    {
        public Expression<System.Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            // CarteiraCodigo is read through this instance when the expression is evaluated, so
            // setting it after this call still changes what matches.
            return s => s.CodCarteira == CarteiraCodigo;
        }

        public string CarteiraCodigo {get; set;}
    }
}
