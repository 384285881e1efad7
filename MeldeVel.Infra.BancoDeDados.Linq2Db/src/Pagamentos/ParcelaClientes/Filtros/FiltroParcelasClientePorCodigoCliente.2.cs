/*
 * Yields an expression that matches ParcelaCliente rows whose CodigoCliente equals CodigoParceiro.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorCodigoCliente : IFiltroParcelasClientePorCodigoCliente
{
    public string CodigoParceiro { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
            // The lambda captures this instance, so CodigoParceiro is read when the expression is
            // evaluated, not when this method runs.
            return x => x.CodigoCliente == CodigoParceiro;
    }
}
