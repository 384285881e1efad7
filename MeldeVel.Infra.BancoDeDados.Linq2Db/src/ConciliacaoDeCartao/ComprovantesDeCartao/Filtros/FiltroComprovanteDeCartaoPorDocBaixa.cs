/*
 * Matches receipts whose DocBaixa equals the DocBaixa property. As an int it defaults to 0, so an
 * unassigned filter selects rows with DocBaixa 0, not all rows.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorDocBaixa: FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorDocBaixa
    {
        public int DocBaixa { get; set; }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.DocBaixa == DocBaixa;
        }
    }
}
