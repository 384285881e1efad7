/*
 * Filters boletos whose BoeNum equals NumeroBoleto.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorNumero : FiltroBoleto, IFiltroBoletoPorNumero
    {
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // NumeroBoleto is declared below this method, which is allowed; its value is read when
            // the expression is evaluated.
            return c => c.BoeNum == NumeroBoleto;
        }

        public int NumeroBoleto { get; set; }
    }
}
