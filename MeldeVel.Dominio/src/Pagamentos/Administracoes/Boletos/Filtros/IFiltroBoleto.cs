using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    /// <summary>
    /// Interface generica de filtro de boletos
    /// </summary>
    public interface IFiltroBoleto
    {
        /// <summary>
        /// Each implementation returns one predicate over Boleto, so several filters can be
        /// combined into a single query.
        /// </summary>
        Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
