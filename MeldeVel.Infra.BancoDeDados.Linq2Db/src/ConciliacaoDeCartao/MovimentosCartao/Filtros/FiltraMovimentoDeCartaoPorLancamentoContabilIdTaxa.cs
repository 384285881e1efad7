/*
 * Builds a filter expression that keeps card movements whose LancamentoContabilDeTaxaId appears in
 * LancamentoContabilTaxaIds; the property name and the column name differ.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa
    {
        #region [ IFiltraMovimentoDeCartaoPorLancamentoContabilIdTaxa ]

        public List<int> LancamentoContabilTaxaIds
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With LancamentoContabilTaxaIds set to {5}, only movements whose
            // LancamentoContabilDeTaxaId is 5 pass, and an empty list passes none.
            return (m) => LancamentoContabilTaxaIds.Contains(m.LancamentoContabilDeTaxaId);
        }

        #endregion
    }
}
