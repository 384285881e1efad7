/*
 * Matches receipts whose DocNumero equals the Documento property. Because it is an int defaulting
 * to 0, an unassigned filter selects rows with DocNumero 0.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorDocumento : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorDocumento
    {
        public int Documento { get; set; }

        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s => s.DocNumero == Documento;
        }
    }
}
