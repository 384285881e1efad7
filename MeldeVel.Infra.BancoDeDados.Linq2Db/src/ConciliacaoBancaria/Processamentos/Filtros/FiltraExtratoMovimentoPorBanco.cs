/*
 * Builds a query predicate that keeps processing records whose BancoCodigo equals this filter's
 * BancoCodigo property.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoMovimentoPorBanco :  IFiltraExtratoProcessamentoPorBanco
    {
        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures this. BancoCodigo is therefore read when the expression is
            // evaluated, not when this method is called.
            return m => m.BancoCodigo == BancoCodigo;
        }

        public string BancoCodigo { get; set; }
    }
}
