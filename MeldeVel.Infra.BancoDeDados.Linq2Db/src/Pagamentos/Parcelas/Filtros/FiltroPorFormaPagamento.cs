/*
 * Keeps installments whose FormaDePagamento equals this filter's FormaDePagamento string.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorFormaPagamento : FiltroParaParcela, IFiltroPorFormaPagamento
    {
        public string FormaDePagamento { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The left operand is the row's column and the right is the filter's property of the
            // same name.
            return s => s.FormaDePagamento == this.FormaDePagamento;
        }
    }
}
