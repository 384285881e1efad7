/*
 * Keeps receipts whose FilialId appears in FilialIds, and an empty list matches no rows. The list
 * has no default here, so it must be assigned before the expression is evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorFilial : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorFilial
    {
        public List<int> FilialIds { get; set; }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => FilialIds.Contains(c.FilialId);
        }
    }
}
