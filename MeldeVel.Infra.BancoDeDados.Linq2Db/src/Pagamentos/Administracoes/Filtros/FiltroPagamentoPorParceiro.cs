/*
 * Filters pagamentos whose ParceiroCodigo equals the filter's ParceiroCodigo string.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorParceiro : IFiltroPagamentoPorParceiro
    {
        public string ParceiroCodigo
        {
            get; set;
        }
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The right-hand ParceiroCodigo is this filter's property, reached through the
            // captured instance and read when the expression is evaluated.
            return c => c.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
