/*
 * Filters ParcelaCliente rows to those whose CodigoDaFilial appears in the CodigosDaFilial list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorFilial : IFiltroParcelasClientePorFilial
{
    public List<int> CodigosDaFilial { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // CodigosDaFilial must be assigned before the expression is used, and an empty list
        // matches no rows.
        return x => CodigosDaFilial.Contains(x.CodigoDaFilial);
    }
}
