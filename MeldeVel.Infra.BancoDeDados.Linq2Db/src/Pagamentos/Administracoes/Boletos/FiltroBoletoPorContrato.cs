/*
 * Filters boletos by exact contract code.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorContrato : FiltroBoleto, IFiltroBoletoPorContrato
    {
        public int CodigoDoContrato { get; set; }

        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The int property is compared by equality; if it is never set it stays zero, so the
            // filter then matches contract code zero.
            return c => c.CodigoDoContrato == CodigoDoContrato;
        }
    }
}
