/*
 * Produces an expression that keeps payments whose GrupoParceiro equals this filter's
 * GrupoParceiro. The lambda reads the property when the query runs, so it must be set before then.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorGrupoParceiro : IFiltroPagamentoPorGrupoParceiro
    {
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return (pagamento) => pagamento.GrupoParceiro == GrupoParceiro;
        }

        public int GrupoParceiro { get; set; }
    }
}
