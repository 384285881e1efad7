/*
 * Builds a filter over ParcelaCliente on the payment block code. When FiltrasBloqueioDePagamento
 * is false, it keeps rows whose CodigoBloqueioPagamento differs from "Y". When the flag is true,
 * it returns null.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorBloqueioDePagamento : IFiltroParcelasClientePorBloqueioDePagamento
{
    public bool FiltrasBloqueioDePagamento { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
        if (!FiltrasBloqueioDePagamento) return p => p.CodigoBloqueioPagamento !="Y";
        return null;
    }
}
