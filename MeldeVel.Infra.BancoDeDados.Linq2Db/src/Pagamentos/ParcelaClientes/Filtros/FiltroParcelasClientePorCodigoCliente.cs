/*
 * Limits customer installments to one customer by testing CodigoCliente for equality with
 * CodigoParceiro.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorCodigoCliente : IFiltroParcelasClientePorCodigoCliente
    {
        public string CodigoParceiro { get; set; }

        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures this, so CodigoParceiro is read when the expression is
            // evaluated, not when this method returns.
            return x => x.CodigoCliente == this.CodigoParceiro;
        }
    }
}
