using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    /// <summary>
    ///     <inheritdoc cref="IFiltraMovimentoDeCartao"/>
    /// </summary>
    public abstract class FiltraMovimentoDeCartao : IFiltraMovimentoDeCartao
    {
        /// <summary>
        ///     <inheritdoc cref="IFiltraMovimentoDeCartao.ObterExpressaoLambdaParaFiltro"/>
        /// </summary>
        public abstract Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
