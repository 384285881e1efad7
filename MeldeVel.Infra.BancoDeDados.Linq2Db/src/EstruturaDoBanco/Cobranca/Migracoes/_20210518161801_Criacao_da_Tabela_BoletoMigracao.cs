/*
 * Creates the BoletoMigracao table, which records migrated boletos by id, origin, migration date
 * and user, and drops the table in Down.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210518161801, "Criação da Tabela [BoletoMigracao] para armezenar as referencias dos boletos migrados")]
    public class _20210518161801_Criacao_da_Tabela_BoletoMigracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletoMigracao");
        public override void Up()
        {
            // Id is an identity primary key whose constraint name is built from the prefixed table
            // name. Every other column is nullable, so a row can be written with any subset of
            // them.
            Create.Table(_nomeDaTabela)
                  .WithColumn("Id").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity()
                  .WithColumn("BoletoId").AsInt32().Nullable()
                  .WithColumn("Origem").AsInt32().Nullable()
                  .WithColumn("DataMigracao").AsDateTime().Nullable()
                  .WithColumn("Usuario").AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
