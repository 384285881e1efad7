/*
 * Keeps customer installments whose NumeroInterno is one of the values in NumeroDoDocumentos. This
 * is the list form of the single-number filter.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorNumeroDoDocumentos : IFiltroParcelasClientePorNumeroDoDocumentos
    {
        public List<int> NumeroDoDocumentos { get; set; }

        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty list matches nothing, and the list is read through the captured instance
            // when the expression is evaluated.
            return x => NumeroDoDocumentos.Contains(x.NumeroInterno);
        }
    }
}
