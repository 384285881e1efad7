using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    /// <summary>
    /// Representa um filtro de caráter específico para atender as necessidades do serviço de conciliação automatica.
    /// </summary>
    public class FiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica : IFiltraMovimentoDeCartaoPorServicoConciliacaoAutomatica
    {
        #region [ IFiltraMovimentoDeCartao ]

        public ProcessoConciliacaoServicoEnum ProcessoConciliacaoServicoEnum
        {
            get; set;
        }

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartao.ObterExpressaoLambdaParaFiltro"/>
        /// </summary>
        public Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // NaoInformado disables this filter. Callers receive null and must skip it.
            if (ProcessoConciliacaoServicoEnum == ProcessoConciliacaoServicoEnum.NaoInformado)
                return null;

            // Every other process value keeps only movements the service has not yet processed.
            return (x) => x.ProcessadoPeloServico == false;
        }

        #endregion
    }
}
