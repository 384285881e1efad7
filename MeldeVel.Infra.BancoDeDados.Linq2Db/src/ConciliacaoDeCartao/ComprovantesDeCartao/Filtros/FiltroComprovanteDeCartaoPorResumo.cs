/*
 * Compares the string column NumeroDoResumoDeVenda with the integer NumeroDoResumo after ToString.
 * For example, 42 becomes "42", so a stored "0042" would not match.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorResumo : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorResumo
    {
        public int NumeroDoResumo { get; set; }
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.NumeroDoResumoDeVenda == NumeroDoResumo.ToString();
        }
    }
}
