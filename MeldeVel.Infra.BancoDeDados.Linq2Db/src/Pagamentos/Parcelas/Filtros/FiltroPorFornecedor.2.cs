/*
 * Matches Parcela rows whose CodigoFornecedor equals CardCode, which is read from this instance
 * when the expression is evaluated.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorFornecedor : FiltroParaParcela, IFiltroPorFornecedor
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        return s => s.CodigoFornecedor == CardCode;
    }

    public string CardCode { get ; set ; }
}
