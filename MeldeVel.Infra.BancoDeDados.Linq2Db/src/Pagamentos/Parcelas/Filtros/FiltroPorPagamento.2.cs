/*
 * Matches Parcela rows whose CodigoDoPagamento equals the configured CodigoDoPagamento, which is 0
 * when left unset.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorPagamento : FiltroParaParcela, IFiltroPorPagamento
{
    public int CodigoDoPagamento { get ; set ; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        return s => s.CodigoDoPagamento == CodigoDoPagamento;
    }
}
