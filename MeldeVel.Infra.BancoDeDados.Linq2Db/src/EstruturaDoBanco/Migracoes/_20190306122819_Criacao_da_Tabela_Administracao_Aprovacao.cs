/*
 * Creates the table named by PrefixoDeTabela("AdministracaoAprovacao") with an identity primary
 * key Codigo and five nullable columns for signature counts, validity date and branch. Down drops
 * the whole table along with its rows.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190306122819, "Criação tabela [AdministracaoAprovacao]")]
    public class _20190306122819_Criacao_da_Tabela_Administracao_Aprovacao : Migration
    {
        private readonly string _nomeTabelaAdministracoes = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoAprovacao");

        public override void Up()
        {
            // Identity makes the database assign Codigo on insert, so inserts leave that column
            // out.
            Create.Table(_nomeTabelaAdministracoes)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("QuantidadeAssinaturaPrevisao").AsInt32().Nullable()
                .WithColumn("QuantidadeAssinaturaOrdem").AsInt32().Nullable()
                .WithColumn("DataVigencia").AsDateTime().Nullable()
                .WithColumn("CodigoFilial").AsInt32().Nullable()
                .WithColumn("NomeFilial").AsAnsiString().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeTabelaAdministracoes);
        }
    }
}
