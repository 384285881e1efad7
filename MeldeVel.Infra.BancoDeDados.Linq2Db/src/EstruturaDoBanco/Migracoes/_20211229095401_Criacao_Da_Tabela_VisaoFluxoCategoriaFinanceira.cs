/*
 * Adds the VisaoFluxoCategoriaFinanceira table through FluentMigrator: Up creates an identity key,
 * an integer VisaoFluxoId and two bounded text columns, and Down drops the table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229095401, "Criação da Tabela VisaoFluxoCategoriaFinanceira")]
    public class _20211229095401_Criacao_Da_Tabela_VisaoFluxoCategoriaFinanceira : Migration
    {
        /// <summary>
        /// Up, Down and the primary key name all read this field, so Down removes exactly the table
        /// that Up created.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoCategoriaFinanceira");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("CategoriaId").AsString(50).Nullable()
                .WithColumn("CategoriaNome").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
