/*
 * Filters receipts by date between optional inclusive bounds. UsarDataDaTransacao decides whether
 * the column is DataTransacaoCartao or DataDoDocumento.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorDataDoDocumento: FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorDataDoDocumento
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        /// <summary>
        /// False by default, so DataDoDocumento is compared unless the caller opts in.
        /// </summary>
        public bool UsarDataDaTransacao { get; set; }

        public FiltroComprovanteDeCartaoPorDataDoDocumento()
        {
            UsarDataDaTransacao = false;
        }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // The column choice sits inside the lambda, so UsarDataDaTransacao is read when
                // the expression is evaluated, not here. A start on the 1st and an end on the 10th
                // keep the 1st through the 10th.
                return c => UsarDataDaTransacao ? (c.DataTransacaoCartao >= DataDeInicio) && (c.DataTransacaoCartao <= DataDeTermino) : (c.DataDoDocumento >= DataDeInicio) && (c.DataDoDocumento <= DataDeTermino);
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return c => UsarDataDaTransacao ? c.DataTransacaoCartao <= DataDeTermino : c.DataDoDocumento <= DataDeTermino;
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return c => UsarDataDaTransacao ? (c.DataTransacaoCartao >= DataDeInicio) : (c.DataDoDocumento >= DataDeInicio);
            }
            // With no bounds set, the result is null rather than a predicate that matches every
            // row.
            return null;
        }
    }
}
