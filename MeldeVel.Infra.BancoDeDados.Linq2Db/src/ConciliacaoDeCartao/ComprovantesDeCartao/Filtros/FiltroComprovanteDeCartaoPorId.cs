/*
 * Keeps receipts whose Id is in ListIds, and an empty list matches no rows. ListIds has no default
 * here, so the caller assigns it before the predicate is evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorId : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorId
    {
        public List<int> ListIds { get; set; }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => ListIds.Contains(c.Id);
        }
    }
}
