/*
 * Migration for the VisaoFluxoItemFluxo table: Up builds an identity key plus nullable integer and
 * text columns, and Down drops the table again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229100101, "Criação da Tabela VisaoFluxoItemFluxo")]
    public class _20211229100101_Criacao_Da_Tabela_VisaoFluxoItemFluxo : Migration
    {
        /// <summary>
        /// The prefixed name is fixed at construction and reused for the primary key constraint,
        /// which is named PK_ plus the table name plus _Id.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoItemFluxo");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("ItemFluxoId").AsInt32().Nullable()
                .WithColumn("ItemFluxoNome").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
