/*
 * Migration that creates the VisaoFluxoUsuario table, with an identity key, a nullable
 * VisaoFluxoId and a nullable Usuario text column, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229100701, "Criação da Tabela VisaoFluxoUsuario")]
    public class _20211229100701_Criacao_Da_Tabela_VisaoFluxoUsuario : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoUsuario");
        public override void Up()
        {
            // Usuario is stored as text of up to 100 characters rather than as an integer id, and
            // every column except Id accepts null.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("Usuario").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
