/*
 * Builds a filter expression that keeps card movements whose ConsolidadorCodigo equals this
 * object's ConsolidadorCodigo. It derives from the abstract FiltraMovimentoDeCartao, so it can be
 * passed wherever that base type is expected.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorConsolidador: FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorConsolidador
    {
        #region [ IFiltraMovimentoDeCartaoPorConsolidador ]

        public string ConsolidadorCodigo
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The property is read through the captured instance, so its value when the query runs
            // is the one used.
            return (m) => m.ConsolidadorCodigo == ConsolidadorCodigo;
        }

        #endregion
    }
}
