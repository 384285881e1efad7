/*
 * Keeps installments whose Projeto equals this filter's Projeto value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorProjeto : FiltroParaParcela, IFiltroPorProjeto
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The unqualified Projeto on the right is this filter's property, not the row's.
            return s => s.Projeto == Projeto;
        }

        public string Projeto { get; set; }
    }
}
