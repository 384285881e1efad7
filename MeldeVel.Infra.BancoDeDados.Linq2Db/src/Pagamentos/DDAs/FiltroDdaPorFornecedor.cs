using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA por fornecedor.
    /// </summary>
    public class FiltroDdaPorFornecedor : IFiltroDdaPorFornecedor
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Supplier code compared by equality; a null CardCode gives a null comparison rather than
        /// an empty-string one.
        /// </summary>
        public string CardCode { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Matches CodigoParceiro exactly, with no trimming or case folding.
            return c => c.CodigoParceiro == CardCode;
        }
        #endregion
    }
}
