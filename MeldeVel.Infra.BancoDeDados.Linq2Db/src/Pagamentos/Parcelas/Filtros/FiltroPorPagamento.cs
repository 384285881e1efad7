/*
 * Matches installments tied to one payment by testing CodigoDoPagamento for equality with this
 * filter's value.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorPagamento : FiltroParaParcela, IFiltroPorPagamento
    {
        public int CodigoDoPagamento { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // There is no special case for zero, so a filter left at the int default matches rows
            // whose code is 0.
            return s => s.CodigoDoPagamento == this.CodigoDoPagamento;
        }
    }
}
