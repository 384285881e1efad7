/*
 * Adds a nullable string column of up to 250 characters, named ObservacaoMovimento, to the
 * prefixed MovimentosDeCartao table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201015113025, "Criação de Campo [ObservacaoMovimento] na Tabela MovimentoDeCartao")]
    public class _20201015113025_Criacao_de_Campo_na_Tabela_MovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = "MovimentosDeCartao".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("ObservacaoMovimento").OnTable(this._nomeDaTabela).AsString(250).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column and any text stored in it.
            Delete.Column("ObservacaoMovimento").FromTable(this._nomeDaTabela);
        }
    }
}
