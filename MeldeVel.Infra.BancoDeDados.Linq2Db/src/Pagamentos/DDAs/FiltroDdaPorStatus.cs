using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA por status.
    /// </summary>
    public class FiltroDdaPorStatus : IFiltroDdaPorStatus
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Status compared by equality; default 0 matches status 0.
        /// </summary>
        public int StatusDda { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Always returns an expression, so this filter is never skipped.
            return c => c.StatusId == StatusDda;
        }
        #endregion
    }
}
