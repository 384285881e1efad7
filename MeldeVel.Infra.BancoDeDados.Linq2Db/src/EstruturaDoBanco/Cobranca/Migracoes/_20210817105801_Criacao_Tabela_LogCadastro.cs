/*
 * Creates the prefixed LogCadastro table with an identity key and nine nullable text and date
 * columns, and drops the whole table on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210817105801, "Criação da tabela [LogCadastro]")]
    public class _20210817105801_Criacao_Tabela_LogCadastro:Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("LogCadastro");
        
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("Ambiente").AsString(100).Nullable()
                .WithColumn("Classe").AsString(100).Nullable()
                .WithColumn("Objeto").AsString(20).Nullable()
                .WithColumn("Versao").AsString(50).Nullable()
                .WithColumn("Campo").AsString(100).Nullable()
                .WithColumn("ValorAntigo").AsString(4000).Nullable()
                .WithColumn("ValorNovo").AsString(4000).Nullable()
                .WithColumn("Usuario").AsString(50).Nullable()
                .WithColumn("DataHora").AsDateTime().Nullable()
            ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
