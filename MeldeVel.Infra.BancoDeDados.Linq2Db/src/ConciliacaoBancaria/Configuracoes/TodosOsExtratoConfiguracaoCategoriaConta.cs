/*
 * Repository for ExtratoConfiguracaoCategoriaConta rows in the logged-in company's database. It
 * maps the entity to a prefixed table with Id as the identity key. It reads rows for a set of
 * category ids and inserts, updates or removes arrays of rows, each through the inherited
 * Repositorio helper with _empresaLogada.CompanyDb.
 */
using System;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracaoCategoriaConta : Repositorio<ExtratoConfiguracaoCategoriaConta>, ITodosOsExtratoConfiguracaoCategoriaConta
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(ExtratoConfiguracaoCategoriaConta));

        public TodosOsExtratoConfiguracaoCategoriaConta(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Id is generated by the database, and the table name comes from _nomeDaTabela.
            fluentMappingBuilder.Entity<ExtratoConfiguracaoCategoriaConta>().HasTableName(_nomeDaTabela)
                .Property(c => c.Id).IsPrimaryKey().IsIdentity();
        }

        public List<ExtratoConfiguracaoCategoriaConta> ObterTodosPor(int[] categoriasIds)
        {
            // Gets the accounts of several categories in one query. For example, categoriasIds {1,
            // 2} returns the rows whose CategoriaId is 1 or 2.
            return ObterPor(_empresaLogada.CompanyDb,
                c => categoriasIds.Contains(c.CategoriaId)
            );
        }

        /// <summary>
        /// Uses the plain base Incluir rather than IncluirComIdentity and returns nothing. Callers
        /// therefore get no generated ids back from this method.
        /// </summary>
        public void Incluir(ExtratoConfiguracaoCategoriaConta[] contas)
        {
            Incluir(_empresaLogada.CompanyDb, contas);
        }

        public void Atualizar(ExtratoConfiguracaoCategoriaConta[] contas)
        {
            Atualizar(_empresaLogada.CompanyDb, contas);
        }

        public void Remover(ExtratoConfiguracaoCategoriaConta[] contas)
        {
            Remover(_empresaLogada.CompanyDb, contas);
        }
    }
}
