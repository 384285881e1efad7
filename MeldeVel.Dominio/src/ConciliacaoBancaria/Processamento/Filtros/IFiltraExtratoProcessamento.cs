/*
 * Filter contract yielding an expression-tree predicate over ExtratoProcessamento, suitable for
 * query translation.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public interface IFiltraExtratoProcessamento
    {
        Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
