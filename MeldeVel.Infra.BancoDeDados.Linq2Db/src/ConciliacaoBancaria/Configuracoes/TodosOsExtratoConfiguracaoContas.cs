/*
 * Stores account configurations for bank statements in the logged-in company's database. Incoming
 * lists are converted to arrays before they reach the base operations. Configurations can be read
 * all at once, by id, or by a set of parent configuration ids.
 */
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracaoContas : Repositorio<ExtratoConfiguracaoContas>, ITodosOsExtratoConfiguracaoContas
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsExtratoConfiguracaoContas(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// No fluent mapping is added here, unlike the billing repositories.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {         
        }

        public List<ExtratoConfiguracaoContas> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public ExtratoConfiguracaoContas ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, x => x.Id == id);
        }

        public List<ExtratoConfiguracaoContas> ObterTodosPor(int[] configuracaoId)
        {
            // Matches on IdDaConfiguracao, not Id, so each given id returns all of its account
            // rows.
            return ObterPor(_empresaLogada.CompanyDb, x => configuracaoId.Contains(x.IdDaConfiguracao));
        }

        public void Incluir(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas)
        {
            // Insertion uses IncluirBook, not the Incluir used by the billing repositories.
            IncluirBook(_empresaLogada.CompanyDb, extratoConfiguracaoContas.ToArray());
        }

        public void Atualizar(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas)
        {
            Atualizar(_empresaLogada.CompanyDb, extratoConfiguracaoContas.ToArray());
        }

        public void Remover(List<ExtratoConfiguracaoContas> extratoConfiguracaoContas)
        {
            Remover(_empresaLogada.CompanyDb, extratoConfiguracaoContas.ToArray());
        }
    }
}
