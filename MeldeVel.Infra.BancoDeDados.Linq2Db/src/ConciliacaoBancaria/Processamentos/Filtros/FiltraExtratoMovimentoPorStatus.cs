/*
 * Builds a predicate that keeps processing records whose Status is one of the ids in StatusIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoMovimentoPorStatus : IFiltraExtratoProcessamentoPorStatus
    {
        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // StatusIds is captured through this and read when the query is translated, becoming
            // an IN test on Status. For example, {1, 2} keeps statuses 1 and 2.
            return m => StatusIds.Contains(m.Status);
        }

        public List<int> StatusIds { get; set; }
    }
}
