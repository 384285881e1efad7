/*
 * Creates a table whose name comes from PrefixoDeTabela, with an identity Id key and four text
 * columns; Down drops it again.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170104105001, "Criação da Tabela StatusDeCreditoDaOperadora")]
    public class _20170104105001_Criacao_da_Tabela_StatusDeCreditoDaOperadora : Migration
    {
        /// <summary>
        /// Computed once per instance, so Up and Down act on the same prefixed name.
        /// </summary>
        private readonly string _nomeDaTabelaStatusDeCreditoDeOperadora = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDeCreditoDaOperadora");

        public override void Up()
        {
            Create.Table(_nomeDaTabelaStatusDeCreditoDeOperadora)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("ConsolidadorCodigo").AsString(5)
                .WithColumn("OperadoraCodigo").AsString(5)
                .WithColumn("Codigo").AsString(5)
                .WithColumn("Descricao").AsString(100);
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaStatusDeCreditoDeOperadora);
        }
    }
}
