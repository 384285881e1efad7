/*
 * Adds a nullable DateTime column DataArquivo to OrdemDePagamento and copies DataDeCriacao into it
 * for existing rows whose Status is 2. Down drops the column.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20211011072801,
    description: "Criação do Campo [DataArquivo] na Tabela OrdemDePagamento")]
    public class _20211011072801_Criacao_de_Campo_Na_Tabela_OrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("OrdemDePagamento");
        public override void Up()
        {
            Create.Column("DataArquivo").OnTable(_nomeDaTabela).AsDateTime().Nullable();

            // Only rows with Status 2 are filled. Rows with any other Status, and all rows on
            // engines other than SQL Server and Hana, keep null.
            var query = $"UPDATE \"{_nomeDaTabela}\" SET \"DataArquivo\" = \"DataDeCriacao\" WHERE \"Status\"=2";

            IfDatabase(SqlServerForMigration).Execute.Sql(query);
            IfDatabase(HanaForMigration).Execute.Sql(query);
        }
        public override void Down()
        {
            Delete.Column("DataArquivo").FromTable(_nomeDaTabela);
        }
    }
}
