/*
 * Selects installments by payment block, mapping the boolean to the code "Y" when it is true and
 * to "N" otherwise.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorBloqueioDePagamento : FiltroParaParcela, IFiltroPorBloqueioDePagamento
    {
        public bool BloqueioDePagamento { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Copying the code into a local fixes it at call time, so later changes to
            // BloqueioDePagamento do not alter the returned expression.
            string codigoBloqueioPagamento = this.BloqueioDePagamento ? "Y" : "N";
            return p => p.CodigoBloqueioPagamento == codigoBloqueioPagamento;
        }
    }
}
