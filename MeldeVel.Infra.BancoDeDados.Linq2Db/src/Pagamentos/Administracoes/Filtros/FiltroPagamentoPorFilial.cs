/*
 * Yields an expression that keeps payments whose FilialId appears in the CodigoDaFilial list. With
 * branches 2 and 5 listed, a payment at branch 3 is excluded, and an empty list matches no
 * payment.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorFilial : IFiltroPagamentoPorFilial
    {
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s => CodigoDaFilial.Contains(s.FilialId);
        }

        public List<int> CodigoDaFilial { get; set; }
    }
}
