/*
 * Creates the FilialDoContratoDePagamento table with an identity primary key Codigo, integer
 * ContratoId and FilialId, and a FilialNome of up to 120 characters; Down drops the table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220207152533, "Criação da Tabela [FilialDoContratoDePagamento]")]
    public class _20220207152533_Criacao_Tabela_FilialDoContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FilialDoContratoDePagamento");
        
        /// <summary>
        /// No column calls Nullable, so FluentMigrator creates them all as not null, and each row
        /// needs ContratoId, FilialId and FilialNome.
        /// </summary>
        public override void Up()
            => this.Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().Identity().PrimaryKey()
                .WithColumn("ContratoId").AsInt32()
                .WithColumn("FilialId").AsInt32()
                .WithColumn("FilialNome").AsString(120);

        public override void Down()
            => this.Delete.Table(_nomeDaTabela);

    }
}
