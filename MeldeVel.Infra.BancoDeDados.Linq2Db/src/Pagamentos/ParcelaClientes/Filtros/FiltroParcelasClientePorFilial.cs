/*
 * Keeps customer installments whose CodigoDaFilial appears in the CodigosDaFilial list.
 */
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorFilial : IFiltroParcelasClientePorFilial
    {
        public List<int> CodigosDaFilial { get; set; }

        public Expression<Func<ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Contains on the captured list acts as a membership test, so an empty list matches no
            // row.
            return x => this.CodigosDaFilial.Contains(x.CodigoDaFilial);
        }
    }
}
