/*
 * Creates the prefixed ExtratoConfiguracaoContas table of bank code, agency and account rows, and
 * drops the whole table on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230809154700, "Criação da Tabela Extrato Configuracao Contas")]
    public class _20230809154700_Criacao_da_Tabela_ExtratoConfiguracaoContas : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoContas");

        public override void Up()
        {
            // Id is an identity primary key whose constraint name is built from the prefixed table
            // name. IdDaConfiguracao is a plain nullable integer with no foreign key, BancoCodigo
            // holds up to 3 characters, and Agencia and Conta up to 100 each.
            Create.Table(_nomeDaTabela)
                  .WithColumn("Id")                  .AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity()
                  .WithColumn("IdDaConfiguracao")    .AsInt32().Nullable()
                  .WithColumn("BancoCodigo")         .AsString(3).Nullable()
                  .WithColumn("Agencia")      .AsString(100).Nullable()
                  .WithColumn("Conta")        .AsString(100).Nullable()
                  ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
