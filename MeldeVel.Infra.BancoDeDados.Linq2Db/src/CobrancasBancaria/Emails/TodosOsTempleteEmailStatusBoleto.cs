/*
 * Stores the links between email templates and boleto statuses in a table whose name depends on
 * the environment. Every read and write uses the database connection taken from the addon at the
 * time of the call. The transaction control goes to the base repository. Rows are read by Codigo
 * or by TemplateId. They are added in batches or deleted by TemplateId.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails
{
    public class TodosOsTempleteEmailStatusBoleto : Repositorio<TemplateEmailStatusBoleto>, ITodosOsTempleteEmailStatusBoleto
    {
        private IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "TemplateEmailStatusBoleto";

        public TodosOsTempleteEmailStatusBoleto(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // Replaces the default table name with the environment-prefixed name from
            // tipoDeAmbiente. DefinirExtrutura reads the table name from this field.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        public void Adicionar(List<TemplateEmailStatusBoleto> templateEmailStatusBoletos)
        {
            // The base IncluirBook takes an array, so the list is copied into one.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, templateEmailStatusBoletos.ToArray());
        }

        public TemplateEmailStatusBoleto ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == id);
        }

        public List<TemplateEmailStatusBoleto> ObterTodosPor(int templateId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.TemplateId == templateId);
        }

        /// <summary>
        /// Deletes every status row linked to the template, not a single row.
        /// </summary>
        public void RemoverPor(int templateId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.TemplateId == templateId);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Codigo is mapped as an identity primary key, so the database assigns its value on
            // insert.
            fluentMappingBuilder.Entity<TemplateEmailStatusBoleto>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo)
                .IsPrimaryKey()
                .IsIdentity();
        }

        /// <summary>
        /// This overload matches rows for any of several templates.
        /// </summary>
        public List<TemplateEmailStatusBoleto> ObterTodosPor(List<int> templateIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => templateIds.Contains(c.TemplateId));
        }
    }
}
