/*
 * Filters boletos whose GrupoParceiro equals the filter's int GrupoParceiro.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorGrupoParceiro : FiltroBoleto, IFiltroBoletoPorGrupoParceiro
    {
        public int GrupoParceiro { get; set; }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The right-hand GrupoParceiro is this filter's property, not the boleto's, because
            // the boleto's member is reached through the lambda parameter.
            return pagamento => pagamento.GrupoParceiro == GrupoParceiro;
        }
    }
}
