/*
 * Builds the payment-block condition for customer installments: unless FiltrasBloqueioDePagamento
 * is true, rows whose CodigoBloqueioPagamento is "Y" are left out.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorBloqueioDePagamento : IFiltroParcelasClientePorBloqueioDePagamento
    {
        public bool FiltrasBloqueioDePagamento { get; set; }

        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // When the flag is true this returns null, which TodasAsParcelasClientes drops, so
            // blocked rows stay in the result.
            return !FiltrasBloqueioDePagamento ? p => p.CodigoBloqueioPagamento != "Y" : null;
        }
    }
}
