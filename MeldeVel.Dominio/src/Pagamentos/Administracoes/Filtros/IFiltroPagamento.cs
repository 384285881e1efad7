using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    /// <summary>
    /// Interface generica de filtro de pagamentos
    /// </summary>
    public interface IFiltroPagamento
    {
        /// <summary>
        /// Each implementation returns one predicate over Pagamento, so several filters can be
        /// combined into a single query.
        /// </summary>
        Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
