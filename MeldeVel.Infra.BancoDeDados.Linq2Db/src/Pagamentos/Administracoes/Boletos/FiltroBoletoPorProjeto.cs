/*
 * Filters boletos whose Projeto string equals ProjetoId.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorProjeto : FiltroBoleto, IFiltroBoletoPorProjeto
    {
        public string ProjetoId
        {
            get; set;
        }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The expression holds a reference to this filter, so a ProjetoId set after this call
            // still applies when the query runs.
            return x => x.Projeto == ProjetoId;
        }
    }

}
