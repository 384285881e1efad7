/*
 * Creates and drops the VisaoFluxoFilial table under FluentMigrator, pairing an identity key with
 * nullable VisaoFluxoId, FilialId and FilialNome columns.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229095901, "Criação da Tabela VisaoFluxoFilial")]
    public class _20211229095901_Criacao_Da_Tabela_VisaoFluxoFilial : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoFilial");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("FilialNome").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            // Dropping the table discards every stored row, so rolling back past this version
            // loses all of its data.
            Delete.Table(_nomeDaTabela);
        }
    }
}
