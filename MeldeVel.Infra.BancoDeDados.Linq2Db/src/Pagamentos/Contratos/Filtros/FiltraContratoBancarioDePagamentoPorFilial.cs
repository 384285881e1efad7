using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.Filtros
{
    /// <summary>
    /// Matches contracts of any branch in CodigoFilial; an empty list matches none.
    /// </summary>
    public class FiltraContratoBancarioDePagamentoPorFilial : IFiltraContratoBancarioDePagamentoPorFilial
    {
        public List<int> CodigoFilial { get; set; }

        public Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => CodigoFilial.Contains(c.CodigoDaFilial);
        }
    }
}
