/*
 * Filters boletos whose CardCode equals the filter's CardCode string.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorFornecedor : FiltroBoleto, IFiltroBoletoPorFornecedor
    {
        public string CardCode { get; set; }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The property is read from this instance when the expression is evaluated, so set it
            // before the query runs.
            return c => c.CardCode == CardCode;
        }
    }
}
