/*
 * Gives a predicate keeping collection slips of one project, comparing Projeto by equality with
 * the value it holds when the query is translated.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorProjeto : IFiltraBoletoCobrancaPorProjeto
    {
        public string Projeto { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return b => b.Projeto == Projeto;
        }
    }
}
