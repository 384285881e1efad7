/*
 * Reads projects from table OPRJ, keyed by PrjCode, from the database the caller names or, when
 * that argument is null, from the logged company's database. Every read goes through ObterQuery,
 * which projects each row and turns Active into the text "Sim" or "Não". Lookups by code, full
 * lists and search filters therefore all return the same shape.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Projetos
{
    public class TodosOsSboProjeto : Repositorio<SboProjeto>, ITodosOsSboProjeto, ITodasListaDeSelecao<SboProjeto>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "OPRJ";
        public TodosOsSboProjeto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SboProjeto>()
                .HasTableName(_nomeDaTabela)
                .Property(x => x.PrjCode)
                .IsPrimaryKey();
        }
        public SboProjeto ObterPor(string bancoDeDados, string codigo)
        {
            string banco = bancoDeDados ?? _empresaLogada.CompanyDb;

            return Executar(banco, (DataConnection db) =>
            {
                var obj = ObterQuery(db);
                // FirstOrDefault yields null when no project has this code.
                var projeto = obj.FirstOrDefault(p => p.PrjCode == codigo);
                return projeto;
            });
        }

        /// <summary>
        /// Active becomes "Sim" only when the stored value equals the text SimNaoClasse gives for
        /// SimNaoEnum.Sim. Any other value, including null, becomes "Não".
        /// </summary>
        private IQueryable<SboProjeto> ObterQuery(DataConnection db)
        {
            var retorno = ObterTabela<SboProjeto>(db).TableName(_nomeDaTabela).Select(prj => new SboProjeto
            {
                PrjCode = prj.PrjCode,
                PrjName = prj.PrjName,
                Active = prj.Active == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) ? "Sim" : "Não"
            });

            return retorno;
        }

        public List<SboProjeto> ObterTodosPor(string bancoDeDados)
        {
            string banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(banco, (DataConnection db) =>
            {
                var obj = ObterQuery(db);
                List<SboProjeto> retorno = obj.ToList();
                return retorno;
            });
        }

        /// <summary>
        /// The filter expression is built before the connection is opened and is applied after
        /// ObterQuery's projection. A condition on Active therefore compares against "Sim" or
        /// "Não", not the stored value. When ObterExpressao returns null, every project in the
        /// chosen database is returned.
        /// </summary>
        public List<SboProjeto> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            Expression<Func<SboProjeto, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            string banco = bancoDeDados ?? _empresaLogada.CompanyDb;

            return Executar(banco, (DataConnection db) =>
            {
                var obj = ObterQuery(db);
                return expressao != null ? obj.Where(expressao).ToList() : obj.ToList();
            });
        }
    }
}
