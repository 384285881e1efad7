/*
 * Maps Pais to the OCRY table, Codigo to Code as primary key and Nome to Name, and reads countries
 * from the logged-in company's database through the Repositorio base and the shared transaction
 * control.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Localizacoes
{
    public class TodosOsPaises : Repositorio<Pais>, ITodosOsPaises
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "OCRY";
        public TodosOsPaises(Dominio.Integridade.IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Pais>()
                .HasTableName(_nomeDaTabela)
                .HasColumn(c => c.Codigo)
                .HasColumn(c => c.Nome)
                .Property(c => c.Codigo)
                .HasColumnName("Code")
                .IsPrimaryKey()
                .Property(c => c.Nome)
                .HasColumnName("Name");
        }

        /// <summary>
        /// Reads every country each call, always from the logged-in company's database.
        /// </summary>
        public List<Pais> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public Pais ObterPor(string codigoDoPais)
        {
            // Returns whatever ObterSimplesPor gives for a code with no match.
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Codigo == codigoDoPais);
        }
    }
}
