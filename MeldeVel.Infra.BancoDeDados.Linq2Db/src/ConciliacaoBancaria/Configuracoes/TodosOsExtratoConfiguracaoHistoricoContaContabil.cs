/*
 * Links statement history entries to ledger accounts, kept in the logged-in company's database.
 * The entity is mapped explicitly to a table named with the general table prefix. Entries are read
 * by id, all at once, or by a set of categories, while writes take arrays directly.
 */
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracaoHistoricoContaContabil : Repositorio<ExtratoConfiguracaoHistoricoContaContabil>, ITodosOsExtratoConfiguracaoHistoricoContaContabil
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Uses PrefixoDeTabela, not the billing prefix used for the debit return tables.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela($"{nameof(ExtratoConfiguracaoHistoricoContaContabil)}");

        public TodosOsExtratoConfiguracaoHistoricoContaContabil(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Each column name comes from nameof of its property, so renaming a property also
            // renames the column it maps to, and the new name must exist in the table.
            fluentMappingBuilder.Entity<ExtratoConfiguracaoHistoricoContaContabil>()
                .HasTableName(_nomeDaTabela)
                .Property(x => x.Id)
                    .HasColumnName(nameof(ExtratoConfiguracaoHistoricoContaContabil.Id))
                    .IsPrimaryKey()
                    .IsIdentity()
                .Property(x => x.CategoriaId)
                    .HasColumnName(nameof(ExtratoConfiguracaoHistoricoContaContabil.CategoriaId))
                .Property(x => x.Historico)
                    .HasColumnName(nameof(ExtratoConfiguracaoHistoricoContaContabil.Historico))
                .Property(x => x.ContaContabil)
                    .HasColumnName(nameof(ExtratoConfiguracaoHistoricoContaContabil.ContaContabil))
                .Property(x => x.ContaContabilDescricao)
                    .HasColumnName(nameof(ExtratoConfiguracaoHistoricoContaContabil.ContaContabilDescricao));
        }

        public List<ExtratoConfiguracaoHistoricoContaContabil> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public ExtratoConfiguracaoHistoricoContaContabil ObterPor(int Id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, x => x.Id == Id);
        }

        public List<ExtratoConfiguracaoHistoricoContaContabil> ObterTodosPor(int[] categoriasId)
        {
            // Returns every entry whose CategoriaId is in the array. Repeated ids do not duplicate
            // rows, and an empty array returns none.
            return ObterPor(_empresaLogada.CompanyDb, x => categoriasId.Contains(x.CategoriaId));
        }

        public void Incluir(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil)
        {
            // Uses Incluir rather than the IncluirBook used by the other configuration
            // repositories.
            Incluir(_empresaLogada.CompanyDb, historicoContaContabil);
        }

        public void Atualizar(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil)
        {
            Atualizar(_empresaLogada.CompanyDb, historicoContaContabil);
        }

        public void Remover(ExtratoConfiguracaoHistoricoContaContabil[] historicoContaContabil)
        {
            Remover(_empresaLogada.CompanyDb, historicoContaContabil);
        }
    }
}
