/*
 * FluentMigrator migration that creates a table for boleto import records in Up and drops it again
 * in Down. The table name comes from the PrefixoDaCobranca helper.
 */
using System;
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number and records it
    /// so the migration runs only once.
    /// </summary>
    [Migration(20190408155159, "Criação tabela ImportacaoBoletos")]
    public class _20190408155159_Criacao_Tebela_Importacao_Boletos : Migration
    {
        /// <summary>
        /// Up and Down both read this field, so both target the same table.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("BoletosImportacao");

        public override void Up()
        {
            // Only Codigo is required, and the database generates it; every other column accepts
            // null.
            Create
                .Table(_nomeDaTabela)
                .WithColumn("Codigo")
                    .AsInt32()
                    .PrimaryKey($"PK_{_nomeDaTabela}_Id")
                    .Identity()
                    .NotNullable()
                .WithColumn("DataImportacao")
                    .AsDateTime()
                    .Nullable()
                .WithColumn("NomeArquivo")
                    .AsString(100)
                    .Nullable()
                .WithColumn("NomeUsuario")
                    .AsString(100)
                    .Nullable()
                .WithColumn("CodigoStatus")
                    .AsInt32()
                    .Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the whole table along with its rows.
            Delete.Table(_nomeDaTabela);
        }
    }
}
