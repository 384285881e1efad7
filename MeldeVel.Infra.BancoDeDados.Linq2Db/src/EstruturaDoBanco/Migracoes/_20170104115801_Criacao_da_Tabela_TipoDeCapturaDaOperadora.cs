/*
 * Creates a prefixed table with the same shape as the StatusDeCreditoDaOperadora table: an
 * identity Id key, three 5-character codes and a 100-character description; Down drops it.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170104115801, "Criação da Tabela TipoDeCapturaDaOperadora")]
    public class _20170104115801_Criacao_da_Tabela_TipoDeCapturaDaOperadora : Migration
    {
        /// <summary>
        /// The base name here is plural, TiposDeCapturaDaOperadora, unlike the class name; this
        /// string is the name Up and Down act on.
        /// </summary>
        private readonly string _nomeDaTabelaTipoDeCapturaDaOperadora = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeCapturaDaOperadora");

        public override void Up()
        {
            Create.Table(_nomeDaTabelaTipoDeCapturaDaOperadora)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("ConsolidadorCodigo").AsString(5)
                .WithColumn("OperadoraCodigo").AsString(5)
                .WithColumn("Codigo").AsString(5)
                .WithColumn("Descricao").AsString(100);
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaTipoDeCapturaDaOperadora);
        }
    }
}
