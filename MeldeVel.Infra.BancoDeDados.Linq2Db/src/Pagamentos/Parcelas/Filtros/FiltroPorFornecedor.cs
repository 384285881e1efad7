/*
 * Limits installments to one supplier by testing CodigoFornecedor for equality with CardCode.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorFornecedor : FiltroParaParcela, IFiltroPorFornecedor
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // CardCode is declared below the method but is read through this when the expression
            // is evaluated.
            return s => s.CodigoFornecedor == this.CardCode;
        }

        public string CardCode { get; set; }
    }
}
