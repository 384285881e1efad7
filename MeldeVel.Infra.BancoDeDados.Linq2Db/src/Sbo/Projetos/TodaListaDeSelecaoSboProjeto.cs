/*
 * Lists projects from the OPRJ table for selection lists, optionally filtered by an expression
 * built from a search field, a value and extra conditions. The mapping ties SboProjeto to OPRJ
 * with PrjCode as key. ObterPor picks the database and runs the query through Executar. Each row
 * is projected to code, name and an active flag shown as "Sim" or "Não".
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Projetos
{
    public class TodaListaDeSelecaoSboProjeto : Repositorio<SboProjeto>, ITodasListaDeSelecao<SboProjeto>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Used both in the mapping and in each query's TableName call, so both read the same
        /// table.
        /// </summary>
        private string _nomeDaTabela = "OPRJ";

        public TodaListaDeSelecaoSboProjeto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<SboProjeto>()
               .HasTableName(_nomeDaTabela)
               .Property(x => x.PrjCode).IsPrimaryKey();
        }
        public List<SboProjeto> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            Expression<System.Func<SboProjeto, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // A null bancoDeDados falls back to the logged company's database.
            string bancoAcao = bancoDeDados ?? _empresaLogada.CompanyDb;
            // The filter runs after the projection, so a condition on Active compares against
            // "Sim" or "Não", not "Y". Any stored value other than "Y", including null, becomes
            // "Não".
            return Executar(bancoAcao, db => (
                expressao == null ? ObterTabela<SboProjeto>(db, null).TableName(_nomeDaTabela).Select(prj => new SboProjeto()
                {
                    PrjCode = prj.PrjCode,
                    PrjName = prj.PrjName,
                    Active = prj.Active == "Y"?"Sim":"Não"
                }).ToList() : ObterTabela<SboProjeto>(db, null).TableName(_nomeDaTabela).Select(prj => new SboProjeto()
                {
                    PrjCode = prj.PrjCode,
                    PrjName = prj.PrjName,
                    Active = prj.Active == "Y" ? "Sim" : "Não"
                }).Where(expressao).ToList()
                ));
        }
    }
}
