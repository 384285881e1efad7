/*
 * Creates table ExtratoConfiguracaoHistoricoContaContabil with an identity integer key and four
 * nullable columns: a category id and three strings. Down drops the whole table.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    ///<Summary>
    ///22/09/2022 - Criação da Tabela Extrato Configuracao Historico Conta Contabil
    ///</Summary>
    [Migration(version: 20220922145200, "Criação da Tabela Extrato Configuracao Historico Conta Contabil")]
    public class _20220922145200_Criacao_da_Tabela_ExtratoConfiguracaoHistoricoContaContabil : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoHistoricoContaContabil");

        public override void Up()
        {
            // The key constraint is named by prefixing PK_ to the computed table name. Id is an
            // identity, so inserts leave it out and the database assigns it. Every other column is
            // nullable, so a row may carry nothing but its Id.
            Create.Table(_nomeDaTabela)
              .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
              .WithColumn("CategoriaId").AsInt32().Nullable()
              .WithColumn("Historico").AsString(100).Nullable()
              .WithColumn("ContaContabil").AsString(50).Nullable()
              .WithColumn("ContaContabilDescricao").AsString(100).Nullable();
        }

        public override void Down()
        {
            // Dropping the table deletes every row it holds.
            Delete.Table(_nomeDaTabela);
        }
    }
}
