/*
 * Matches Parcela rows whose NumRefFornecedor equals the configured value, implementing its
 * interface directly rather than deriving from FiltroParaParcela.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorNumRefFornecedor  : IFiltroPorNumRefFornecedor
{
    public string NumRefFornecedor { get; set; }

    public Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        return x => x.NumRefFornecedor == NumRefFornecedor;
    }
}
