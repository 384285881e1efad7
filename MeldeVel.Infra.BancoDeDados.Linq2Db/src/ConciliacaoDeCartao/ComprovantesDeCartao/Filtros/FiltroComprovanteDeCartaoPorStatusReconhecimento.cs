/*
 * Keeps receipts whose Reconhecido column equals the integer Reconhecido exactly. An unset
 * property stays 0, so such a filter matches only rows with Reconhecido 0.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorStatusReconhecimento : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorStatusReconhecimento
    {
        public int Reconhecido { get; set; }
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.Reconhecido == Reconhecido;
        }
    }
}
