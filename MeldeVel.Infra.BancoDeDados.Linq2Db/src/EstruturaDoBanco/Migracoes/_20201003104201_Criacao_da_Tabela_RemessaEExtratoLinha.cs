/*
 * Creates the prefixed RemessaEExtratoLinha table on Up and drops it on Down. Up builds the table
 * with an identity integer primary key and a set of nullable columns, and adds one index, on
 * MovimentoCode. Down removes the whole table, index included.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201003104201, "Criação da Tabela RemessaEExtratoLinha")]
    public class _20201003104201_Criacao_da_Tabela_RemessaEExtratoLinha : Migration
    {
        /// <summary>
        /// The prefixed name is computed once per instance, so Up and Down work on the same table
        /// name.
        /// </summary>
        private readonly string _nomeDaTabela = "RemessaEExtratoLinha".PrefixoDeTabela();

        public override void Up()
        {
            Create.Table(this._nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("MovimentoCode").AsString(50).Indexed("Idx_MovVenda_EExtrato").Nullable()
                .WithColumn("Filial").AsInt32().Nullable()
                .WithColumn("RemessaId").AsInt32().Nullable()
                .WithColumn("Data").AsDateTime().Nullable()
                .WithColumn("Nsu").AsString(120).Nullable()
                .WithColumn("Autorizacao").AsString(120).Nullable()
                .WithColumn("NsuTef").AsString(120).Nullable()
                .WithColumn("Tid").AsString(50).Nullable()
                .WithColumn("Valor").AsDecimal().Nullable()
                .WithColumn("Plano").AsInt32().Nullable()
                .WithColumn("Parcela").AsString(2).Nullable()
                .WithColumn("Rede").AsString(50).Nullable()
                .WithColumn("Bandeira").AsString(50).Nullable()
                .WithColumn("Loja").AsString(50).Nullable()
                .WithColumn("Estabelecimento").AsString(50).Nullable()
                .WithColumn("Cliente").AsString(50).Nullable()
                .WithColumn("Caixa").AsString(50).Nullable()
                .WithColumn("Produto").AsString(50).Nullable()
            ;
        }

        public override void Down()
        {
            // Dropping the table also discards every row stored in it.
            Delete.Table(this._nomeDaTabela);
        }
    }
}
