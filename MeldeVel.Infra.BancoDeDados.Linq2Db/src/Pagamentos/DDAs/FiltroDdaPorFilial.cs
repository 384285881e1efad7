using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA por filial.
    /// </summary>
    public class FiltroDdaPorFilial : IFiltroDdaPorFilial
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Filial codes are matched against CompanyId; a null list throws when the query is built,
        /// and an empty list matches no rows.
        /// </summary>
        public List<int> CodigosDeFilial { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Contains over the list becomes an IN clause on CompanyId.
            return s => CodigosDeFilial.Contains(s.CompanyId);
        }
        #endregion
    }
}
