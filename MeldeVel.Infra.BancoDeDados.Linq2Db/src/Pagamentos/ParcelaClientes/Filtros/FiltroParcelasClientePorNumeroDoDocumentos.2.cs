/*
 * Matches ParcelaCliente rows whose NumeroInterno is any value in NumeroDoDocumentos.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorNumeroDoDocumentos : IFiltroParcelasClientePorNumeroDoDocumentos
{
    public List<int> NumeroDoDocumentos { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // Duplicate values in the list do not change the result, and an empty list matches
        // nothing.
        return x => NumeroDoDocumentos.Contains(x.NumeroInterno);
    }
}
