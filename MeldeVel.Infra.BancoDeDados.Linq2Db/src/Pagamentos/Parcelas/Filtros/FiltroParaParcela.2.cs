/*
 * Abstract base for Parcela filters, in which each subclass supplies the predicate that
 * ObterExpressaoLambdaParaFiltro returns for IFiltroDaParcela.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public abstract class FiltroParaParcela : IFiltroDaParcela
{
    public abstract Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro();
}
