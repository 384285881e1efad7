/*
 * Matches installments whose NumRefFornecedor equals this filter's value.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    /// <summary>
    /// Like FiltroPorGrupoParceiro, this class implements its interface directly instead of
    /// deriving from FiltroParaParcela.
    /// </summary>
    public class FiltroPorNumRefFornecedor : IFiltroPorNumRefFornecedor
    {
        public string NumRefFornecedor { get; set; }

        public Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return x => x.NumRefFornecedor == this.NumRefFornecedor;
        }
    }
}
