/*
 * Filters payments whose FormaPagtoBanco equals FormaDePagamentoBanco. The lambda captures the
 * property, so its value when the query is evaluated decides the match, and that value defaults to
 * zero.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorFormaDePagamentoBanco : IFiltroPagamentoPorFormaDePagamentoBanco
    {
        public int FormaDePagamentoBanco { get; set; }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.FormaPagtoBanco == FormaDePagamentoBanco;
        }
    }
}
