using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA com vínculo de Serviço Automático.
    /// </summary>
    public class FiltroDdaPorServicoVinculoAutomatico : IFiltroDdaPorServicoVinculoAutomatico
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Only NaoInformado disables this filter; any other value applies the same condition.
        /// </summary>
        public ProcessoDdaServicoEnum ProcessoDdaServicoEnum { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Returning null tells the caller to add no condition for this filter.
            if (ProcessoDdaServicoEnum == ProcessoDdaServicoEnum.NaoInformado)
                return null;

            // Keeps only records never linked automatically: no link error, no service link, and
            // an empty or null link log.
            return c => !c.ErroVinculoAutomatico && !c.VinculoAutomaticoServico && string.IsNullOrEmpty(c.LogVinculo);
        }
        #endregion
    }
}
