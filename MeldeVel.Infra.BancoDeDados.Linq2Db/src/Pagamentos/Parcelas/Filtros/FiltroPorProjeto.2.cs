/*
 * Matches Parcela rows whose Projeto equals the configured Projeto string, which is read from this
 * instance when the expression is evaluated.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorProjeto : FiltroParaParcela, IFiltroPorProjeto
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        return s => s.Projeto == Projeto;
    }

    public string Projeto { get ; set ; }
}
