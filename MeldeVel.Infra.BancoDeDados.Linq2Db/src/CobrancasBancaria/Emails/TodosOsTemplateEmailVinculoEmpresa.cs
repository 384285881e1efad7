/*
 * Keeps the links between e-mail templates and companies, one row per `EmpresaId`/`TemplateId`
 * pair, in an environment-prefixed table. Reads select links by company, by template, by pair or
 * by a list of companies. Deletes work by pair, by a list of row codes or by template. Unlike the
 * template repository, its lists are returned without sorting. `MapiarEstrutura` exposes the
 * mapping so that a builder outside the class can register this entity.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using TipoDeAmbiente = MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails
{
    public class TodosOsTemplateEmailVinculoEmpresa : Repositorio<TemplateEmailVinculoEmpresa>, ITodosOsTemplateEmailVinculoEmpresa
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "TemplateEmailVinculoEmpresa";
        public TodosOsTemplateEmailVinculoEmpresa(IControleDeTransacao controleDeTransacao,
             IBancoDeDadosAddon bancoDeDadosAddon,
            TipoDeAmbiente.ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        public void Adicionar(List<TemplateEmailVinculoEmpresa> templateEmailVinculoEmpresa)
        {
            // Sends the whole list as one array in a single call.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, templateEmailVinculoEmpresa.ToArray());
        }

        public void Atualizar(List<TemplateEmailVinculoEmpresa> templateEmailVinculoEmpresa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, templateEmailVinculoEmpresa.ToArray());
        }

        public List<TemplateEmailVinculoEmpresa> ObterPor(int empresaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.EmpresaId == empresaId);
        }

        public TemplateEmailVinculoEmpresa ObterPor(int empresaId, int templateId)
        {
            // Expects at most one link per company and template pair.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.EmpresaId == empresaId && c.TemplateId == templateId);
        }

        public List<TemplateEmailVinculoEmpresa> ObterTodos()
        {
            return ObterTodas(_bancoDeDadosAddon.BancoDeDados);
        }

        public List<TemplateEmailVinculoEmpresa> ObterTodosPor(int templateId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.TemplateId == templateId);
        }

        public List<TemplateEmailVinculoEmpresa> ObterTodosPor(List<int> empresaIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => empresaIds.Contains(c.EmpresaId));
        }

        /// <summary>
        /// Matches on the pair, not on `Codigo`. Any duplicate rows with the same company and
        /// template are removed too.
        /// </summary>
        public void RemoverPor(TemplateEmailVinculoEmpresa templateEmailVinculoEmpresa)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados,
                    c => c.EmpresaId == templateEmailVinculoEmpresa.EmpresaId &&
                    c.TemplateId == templateEmailVinculoEmpresa.TemplateId);
        }

        public void RemoverPor(List<int> codigos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados,c => codigos.Contains(c.Codigo));
        }

        /// <summary>
        /// Removes the links of every company to that template.
        /// </summary>
        public void RemoverPor(int templateid)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.TemplateId == templateid);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TemplateEmailVinculoEmpresa>().HasTableName(_nomeDaTabela)
            .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();           
        }

        /// <summary>
        /// Public wrapper around the protected mapping so other code can apply it to a builder it
        /// owns.
        /// </summary>
        public void MapiarEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
           DefinirExtrutura(fluentMappingBuilder);
        }
    }
}
