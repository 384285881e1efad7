/*
 * Gives a predicate keeping collection slips whose Situacao code is one of SituacaoIds, with the
 * list read when the query is translated and turned into an IN condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// An empty list matches no slip.
    /// </summary>
    public class FiltraBoletoCobrancaPorSituacaoIds : IFiltraBoletoCobrancaPorSituacaoIds
    {
        public List<int> SituacaoIds { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return b => SituacaoIds.Contains(b.Situacao);
        }
    }
}
