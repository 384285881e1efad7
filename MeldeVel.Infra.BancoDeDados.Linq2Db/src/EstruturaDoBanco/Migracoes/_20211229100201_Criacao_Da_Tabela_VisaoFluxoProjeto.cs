/*
 * Creates the VisaoFluxoProjeto table in Up and drops it in Down, and one shared table name keeps
 * the two steps symmetric.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229100201, "Criação da Tabela VisaoFluxoProjeto")]
    public class _20211229100201_Criacao_Da_Tabela_VisaoFluxoProjeto : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoProjeto");
        public override void Up()
        {
            // Projeto is text of at most 30 characters, not an integer id, while ProjetoNome
            // allows 100; both, like VisaoFluxoId, may be null.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("Projeto").AsString(30).Nullable()
                .WithColumn("ProjetoNome").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
