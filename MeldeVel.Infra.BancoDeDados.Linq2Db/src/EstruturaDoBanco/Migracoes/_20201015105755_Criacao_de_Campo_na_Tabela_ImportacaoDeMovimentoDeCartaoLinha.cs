/*
 * Adds a nullable string column of up to 250 characters, named Obervacao, to the prefixed
 * ImportacaoDeMovimentoDeCartaoLinha table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201015105755, "Criação de Campo [Obervacao] na Tabela ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20201015105755_Criacao_de_Campo_na_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        private readonly string _nomeDaTabela = "ImportacaoDeMovimentoDeCartaoLinha".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("Obervacao").OnTable(this._nomeDaTabela).AsString(250).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column and any text stored in it.
            Delete.Column("Obervacao").FromTable(this._nomeDaTabela);
        }
    }
}
