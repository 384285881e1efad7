/*
 * Builds a predicate that keeps processing records whose Id appears in the Ids list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoProcessamentoPorIds : IFiltraExtratoProcessamentoPorIds
    {
        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Ids is read through this when the expression is translated, so changes made before
            // the query runs take effect.
            return s => Ids.Contains(s.Id);
        }

        public List<int> Ids { get; set; }
    }
}
