/*
 * Builds a filter on Parcela.CodigoDoPagamento from two flags. ComPagamentoVinculado selects codes
 * above zero, and SemPagamentoVinculado adds a second predicate. With both flags set, the two
 * predicates are joined through CombinarComAClausulaOr.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorPagamentoVinculado : FiltroParaParcela, IFiltroPorPagamentoVinculado
{
    public bool ComPagamentoVinculado { get ; set ; }

    public bool SemPagamentoVinculado { get ; set ; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // Starting from null means the method returns null when neither flag is set.
        Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> expressao = null;

        if (ComPagamentoVinculado)
        {
            expressao = s => s.CodigoDoPagamento > 0;
        }

        if (SemPagamentoVinculado)
        {
            // When the first predicate already exists, the second one is combined with it instead
            // of replacing it.
            expressao = expressao == null 
                ? s => s.CodigoDoPagamento.ToString().Equals(null) 
                : expressao.CombinarComAClausulaOr(s => s.CodigoDoPagamento.ToString().Equals(null));
        }

        return expressao;

    }
}
