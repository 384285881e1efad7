/*
 * Filters boletos whose FormaDePagamentoBanco equals the filter's int property of the same name.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorFormaDePagamentoBanco : FiltroBoleto, IFiltroBoletoPorFormaDePagamentoBanco
    {
        public int FormaDePagamentoBanco { get; set; }

        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The left side is the boleto's member and the right side is this filter's property,
            // which is read when the expression is evaluated.
            return c => c.FormaDePagamentoBanco == FormaDePagamentoBanco;
        }
    }
}
