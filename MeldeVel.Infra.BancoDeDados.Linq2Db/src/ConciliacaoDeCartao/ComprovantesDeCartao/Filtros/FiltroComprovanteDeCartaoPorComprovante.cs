/*
 * Matches receipts whose Comprovante column equals the Comprovante property by plain equality. The
 * lambda reads the property itself, so the value at evaluation time is what counts.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorComprovante: FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorComprovante
    {
        public string Comprovante { get; set; }
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.Comprovante == Comprovante;
        }
    }
}
