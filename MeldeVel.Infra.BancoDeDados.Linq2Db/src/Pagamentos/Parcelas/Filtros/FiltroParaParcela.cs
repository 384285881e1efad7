/*
 * Common abstract base for installment filters: each subclass supplies the condition on Parcela
 * that IFiltroDaParcela exposes.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public abstract class FiltroParaParcela : IFiltroDaParcela
    {
        public abstract Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
