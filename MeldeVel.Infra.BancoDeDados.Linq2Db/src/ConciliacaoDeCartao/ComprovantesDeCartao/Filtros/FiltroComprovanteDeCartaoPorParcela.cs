/*
 * Matches the Parcela column only, by plain string equality. Unlike the collection filter with
 * dates, ParcelaLegado is never checked.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorParcela : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorParcela
    {
        public string Parcela { get; set; }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.Parcela == Parcela;
        }
    }
}
