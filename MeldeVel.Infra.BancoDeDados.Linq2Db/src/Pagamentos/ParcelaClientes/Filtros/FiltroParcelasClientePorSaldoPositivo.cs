/*
 * Supplies an optional LINQ filter on customer installments, built by hand as an expression tree,
 * that keeps only those with a positive balance when FiltrasSaldoPositivo is set.
 */
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorSaldoPositivo : IFiltroParcelasClientePorSaldoPositivo
    {
        public bool FiltrasSaldoPositivo { get; set; }

        public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (FiltrasSaldoPositivo)
            {
                var param = Expression.Parameter(typeof(Dominio.Pagamentos.ParcelaClientes.ParcelaCliente), "x");
                // Equivalent to x => x.SaldoParcela > 0m; the constant is typed decimal, so the
                // comparison is made as decimal.
                return Expression.Lambda<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente, bool>>(Expression.GreaterThan(Expression.Property(param, typeof(Dominio.Pagamentos.ParcelaClientes.ParcelaCliente).GetMethod("get_SaldoParcela")), Expression.Constant(new decimal(0), typeof(decimal))), new ParameterExpression[] { param });
            }
            // With the flag off, the result is null, not an always-true lambda.
            return null;
        }
    }
}
