/*
 * Matches Parcela rows whose FormaDePagamento equals the configured FormaDePagamento string, using
 * plain equality with no normalization of the value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorFormaPagamento : FiltroParaParcela, IFiltroPorFormaPagamento
{
    public string FormaDePagamento { get ; set ; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        return s => s.FormaDePagamento == FormaDePagamento;
    }
}
