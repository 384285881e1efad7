using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The card operators' adjustment types, as TodosTiposDeAjuste reads them (TipoDeAjusteDaOperadora) for the card
    /// statement import: no migration of
    /// the first commit creates the table. A database that has the table already keeps it.
    /// </summary>
    [Migration(20240516160501, "Criação da Tabela TiposDeAjusteDaOperadora")]
    public class _20240516160501_Criacao_da_Tabela_TiposDeAjusteDaOperadora : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeAjusteDaOperadora");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabela).Exists())
                return;

            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("ConsolidadorCodigo").AsString(5).Nullable()
                .WithColumn("OperadoraCodigo").AsString(5).Nullable()
                .WithColumn("Codigo").AsString(50).Nullable()
                .WithColumn("Descricao").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
