/*
 * Keeps installments whose CodigoDaFilial value is in this filter's list property, which has the
 * same name.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorFilial : FiltroParaParcela, IFiltroPorFilial
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // this.CodigoDaFilial is the list and s.CodigoDaFilial is the row's value; an empty
            // list matches no row.
            return s => this.CodigoDaFilial.Contains(s.CodigoDaFilial);
        }

        public List<int> CodigoDaFilial { get; set; }
    }
}
