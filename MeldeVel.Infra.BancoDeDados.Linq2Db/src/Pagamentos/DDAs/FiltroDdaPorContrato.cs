using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA por contrato.
    /// </summary>
    public class FiltroDdaPorContrato : IFiltroDdaPorContrato
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Contract code compared by equality; the default 0 filters for contract 0, not for any
        /// contract.
        /// </summary>
        public int CodigoDoContrato { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Equality on contract code; this filter always returns an expression, never null.
            return c => c.CodigoDoContrato == CodigoDoContrato;
        }
        #endregion
    }
}
