/*
 * Supplies an expression that keeps payments whose CodigoDoContrato equals this filter's
 * CodigoDoContrato, read when the expression is evaluated. If the property is never set, its
 * default of zero matches contract code 0.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorContrato : IFiltroPagamentoPorContrato
    {
        public int CodigoDoContrato { get; set; }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.CodigoDoContrato == CodigoDoContrato;
        }
    }
}
