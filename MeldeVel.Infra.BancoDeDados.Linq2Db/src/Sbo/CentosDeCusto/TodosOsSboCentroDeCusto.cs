/*
 * Maps the cost-centre table OPRC to SboCentroDeCusto through Linq2Db's fluent mapping. It answers
 * lookups by code, by dimension, for the whole table, or by a search field and value taken from a
 * selection list. Every query first works out which database to read: the company passed in if
 * there is one, otherwise the logged company.
 */
using System.Collections.Generic;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto
{
    /// <summary>
    /// Reads SAP's cost centres (OPRC) from the given company's database, or the logged company's
    /// when none is given.
    /// </summary>
    public class TodosOsSboCentroDeCusto : Repositorio<SboCentroDeCusto>, ITodosOsSboCentroDeCusto, ITodasListaDeSelecao<SboCentroDeCusto>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsSboCentroDeCusto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Codigo is read from PrcCode and is the primary key. EhAtivo is left out of the
            // mapping, so it is never read from or written to any column, while Ativo is read from
            // Active.
            fluentMappingBuilder.Entity<SboCentroDeCusto>()
                .HasTableName("OPRC")
                .Ignore(p => p.EhAtivo)
                .Property(p => p.Codigo).HasColumnName("PrcCode").IsPrimaryKey()
                .Property(p => p.Nome).HasColumnName("PrcName")
                .Property(p => p.DimensaoId).HasColumnName("DimCode")
                .Property(p => p.Ativo).HasColumnName("Active");
        }

        /// <summary>
        /// Falls back to the logged company's CompanyDb both when empresaLocal is null and when its
        /// BancoDeDados is null, so the queries below always receive a database name from one of
        /// the two.
        /// </summary>
        private string BancoDe(IEmpresaLocal empresaLocal) => empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb;

        public SboCentroDeCusto ObterPor(string codigo, IEmpresaLocal empresaLocal = null) => ObterSimplesPor(BancoDe(empresaLocal), c => c.Codigo == codigo);

        public List<SboCentroDeCusto> ObterTodos(IEmpresaLocal empresaLocal = null) => ObterTodos(BancoDe(empresaLocal));

        public List<SboCentroDeCusto> ObterTodosPor(int dimensaoId, IEmpresaLocal empresaLocal = null) => ObterPor(BancoDe(empresaLocal), c => c.DimensaoId == dimensaoId);

        public List<SboCentroDeCusto> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = default, string bancoDeDados = default)
        {
            var predicate = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // Unlike the other lookups, this one takes the database name directly rather than a
            // company, and a null name selects the logged company's. condicaoLista is passed to
            // ObterExpressao unchanged, even when it is null.
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, predicate);
        }
    }
}
