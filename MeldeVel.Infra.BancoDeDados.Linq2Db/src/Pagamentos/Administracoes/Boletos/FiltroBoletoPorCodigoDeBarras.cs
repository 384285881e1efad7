/*
 * Filters boletos whose CodigoBarras equals the CodigoDeBarras property.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorCodigoDeBarras : FiltroBoleto, IFiltroBoletoPorCodigoDeBarras
    {
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The expression captures this instance, so CodigoDeBarras is read when the expression
            // is evaluated, not when it is built.
            return b => b.CodigoBarras == CodigoDeBarras;
        }

        public string CodigoDeBarras { get; set; }
    }
}
