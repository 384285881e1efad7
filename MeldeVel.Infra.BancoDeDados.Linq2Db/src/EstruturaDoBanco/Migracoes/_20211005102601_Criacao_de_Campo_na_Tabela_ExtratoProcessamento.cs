/*
 * Adds a nullable date column DataArquivo to ExtratoProcessamento and fills it from DataExtrato
 * for rows already present. Down drops the column.
 */
using FluentMigrator;
using System;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20211005102601,
    description: "Criação do Campo [DataArquivo] na Tabela ExtratoProcessamento")]
    public class _20211005102601_Criacao_de_Campo_na_Tabela_ExtratoProcessamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ExtratoProcessamento");
        public override void Up()
        {
            Create.Column("DataArquivo").OnTable(_nomeDaTabela).AsDate().Nullable();

            // Identifiers are double-quoted so the same statement text is sent to both engines.
            // The column must exist before the update runs, which the order of the expressions
            // ensures.
            var query = $"UPDATE \"{_nomeDaTabela}\" SET \"DataArquivo\" = \"DataExtrato\"";

            // The copy runs only on SQL Server or Hana. On any other engine, DataArquivo stays
            // null for existing rows.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(query);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(query);
        }

        public override void Down()
        {
            Delete.Column("DataArquivo").FromTable(_nomeDaTabela);
        }
    }
}
