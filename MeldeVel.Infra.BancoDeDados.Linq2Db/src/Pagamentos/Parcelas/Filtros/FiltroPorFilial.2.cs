/*
 * Restricts Parcela rows to the branch codes listed in CodigoDaFilial.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorFilial : FiltroParaParcela, IFiltroPorFilial
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // CodigoDaFilial is read from this instance when the expression is evaluated, so it must
        // be set by then, and an empty list matches no rows.
        return s => CodigoDaFilial.Contains(s.CodigoDaFilial);
    }

    public List<int> CodigoDaFilial { get ; set ; }
    
}
