/*
 * Filters Parcela rows by an exact CodigoBloqueioPagamento, mapping the BloqueioDePagamento flag
 * to "Y" when true and "N" otherwise.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorBloqueioDePagamento : FiltroParaParcela , IFiltroPorBloqueioDePagamento
{
    public bool BloqueioDePagamento { get ; set ; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // Computing the code in a local fixes it, so later changes to BloqueioDePagamento do not
        // alter an expression already built.
        string codigoBloqueioPagamento = BloqueioDePagamento ? "Y" : "N";
        return p => p.CodigoBloqueioPagamento == codigoBloqueioPagamento;
    }
}
