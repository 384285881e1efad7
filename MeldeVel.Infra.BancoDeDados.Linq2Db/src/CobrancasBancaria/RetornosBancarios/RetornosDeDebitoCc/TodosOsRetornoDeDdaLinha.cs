/*
 * Stores the lines of debit returns, each tied to its return through RetornoId. Lines are read and
 * bulk-removed by sets of return ids. Otherwise they are inserted, updated or removed as given
 * arrays through the base repository on the add-on's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc
{
    public class TodosOsRetornoDeDdaLinha : Repositorio<RetornoDeDebitoCcLinha>, ITodosOsRetornoDeDebitoCcLinha
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca($"{nameof(RetornoDeDebitoCcLinha)}");

        public TodosOsRetornoDeDdaLinha(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Both enum views are left unmapped, and Id is the identity primary key.
            fluentMappingBuilder.Entity<RetornoDeDebitoCcLinha>()
                .HasTableName(_nomeDaTabela)
                .Ignore(l => l.SituacaoEnum)
                .Ignore(l => l.CodigoMovimentoEnum)
                .Property(l => l.Id)
                .IsPrimaryKey()
                .IsIdentity();
        }

        public List<RetornoDeDebitoCcLinha> ObterTodosPor(int[] retornoIds)
        {
            // Fetches the lines of every listed return in one query; an empty array matches none.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, l => retornoIds.Contains(l.RetornoId));
        }

        public void Incluir(RetornoDeDebitoCcLinha[] linhas)
        {
            // Lines are inserted as given; unlike the return insert, no generated ids come back
            // from this method.
            Incluir(_bancoDeDadosAddon.BancoDeDados, linhas);
        }

        public void Atualizar(RetornoDeDebitoCcLinha[] linhas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, linhas);
        }

        public void Remover(RetornoDeDebitoCcLinha[] linhas)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, linhas);
        }

        public void RemoverTodosPor(int[] retornoIds)
        {
            // Deletes every line whose RetornoId is listed, using a predicate instead of passed
            // entities.
            Remover(_bancoDeDadosAddon.BancoDeDados, r => retornoIds.Contains(r.RetornoId));
        }
    }
}
