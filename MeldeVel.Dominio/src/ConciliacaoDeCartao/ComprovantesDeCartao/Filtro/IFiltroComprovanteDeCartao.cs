/*
 * Each card-receipt filter yields an expression tree over ComprovanteDeCartaoSap, which a query
 * provider can translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartao
{
    Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro();
}
