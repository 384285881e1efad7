/*
 * Filters pagamentos whose Projeto equals ProjetoId.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorProjeto : IFiltroPagamentoPorProjeto
    {
        public string ProjetoId
        {
            get; set;
        }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Same test as FiltroBoletoPorProjeto but over Pagamento; ProjetoId is read when the
            // expression is evaluated.
            return x => x.Projeto == ProjetoId;
        }
    }
}
