/*
 * Each import filter yields an expression tree over ImportacaoDeMovimentoDeCartao for a query
 * provider to translate.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

public interface IFiltraImportacaoDeMovimentoDeCartao
{
    Expression<Func<ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro();
}
