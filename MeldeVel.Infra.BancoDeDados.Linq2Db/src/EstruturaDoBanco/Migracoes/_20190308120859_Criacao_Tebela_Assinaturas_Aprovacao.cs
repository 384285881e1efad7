/*
 * Creates the approval-signature table, named through PrefixoDeTabela, with an identity key and
 * columns for user name, signature time and document code, and drops it on rollback.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190308120859, "Criação tabela [AssinaturasAprovacao]")]
    public class _20190308120859_Criacao_Tebela_Assinaturas_Aprovacao : FluentMigrator.Migration
    {
        /// <summary>
        /// Computed once per instance so Up and Down address the same prefixed table name.
        /// </summary>
        private readonly string _nomeTabelaAssinaturasAprovacao = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AssinaturasAprovacao");

        public override void Up()
        {
            // Codigo is filled by the database as an identity primary key.
            Create.Table(_nomeTabelaAssinaturasAprovacao)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("NomeUsuario").AsAnsiString()
                .WithColumn("DataAssinatura").AsDateTime()
                .WithColumn("CodigoDocumento").AsInt32()
            ;
        }

        public override void Down()
        {
            Delete.Table(_nomeTabelaAssinaturasAprovacao);
        }
    }
}
