/*
 * Builds a status filter for Parcela from the ParcelasAbertas and ParcelasFechadas flags. For each
 * selected status, it creates a temporary Parcela with that Status and reads back
 * CodigoDoStatusDaParcela, so the mapping from status to code stays in the entity. The open status
 * is handled first and the closed status second. When both flags are set, the two comparisons are
 * joined with CombinarComAClausulaOr.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorStatusDaParcela : FiltroParaParcela , IFiltroPorStatusDaParcela
{
    public bool ParcelasAbertas { get ; set ; }
    
    public bool ParcelasFechadas { get ; set ; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> expressao = null;

        if (ParcelasAbertas)
        {
            // This entity is used only to compute the status code and is not passed anywhere else.
            var codigoDoStatusDaParcelaAberta = new Dominio.Pagamentos.Parcelas.Parcela()
            {
                Status = StatusDaParcela.Aberta,
            };
            
            var codigoDoStatusDaParcela = codigoDoStatusDaParcelaAberta.CodigoDoStatusDaParcela;
            
            // The code is held in a local, so the expression compares against a fixed value
            // instead of building an entity inside the query.
            expressao = s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcela;
        }

        // Without ParcelasFechadas, the result is the open-status predicate, or null when neither
        // flag is set.
        if (!ParcelasFechadas) return expressao;
        
        var codigoDoStatusDaParcelaFechada = new Dominio.Pagamentos.Parcelas.Parcela()
        {
            Status = StatusDaParcela.Fechada,
        };
            
        var codigoDoStatusDaParcelaFechadaCalculado = codigoDoStatusDaParcelaFechada.CodigoDoStatusDaParcela;
            
        // If no open-status predicate exists, the closed comparison becomes the whole filter;
        // otherwise it is added to the existing predicate.
        expressao = expressao == null
            ? s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcelaFechadaCalculado
            : expressao.CombinarComAClausulaOr(s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcelaFechadaCalculado);
        
        return expressao;
    }
}
