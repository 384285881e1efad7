using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The card operators' transaction types, as TodosTiposDeTransacao reads them (TipoDeTransacaoDaOperadora) for the card
    /// statement import: no migration of
    /// the first commit creates the table. A database that has the table already keeps it.
    /// </summary>
    [Migration(20240516160401, "Criação da Tabela TiposDeTransacaoDaOperadora")]
    public class _20240516160401_Criacao_da_Tabela_TiposDeTransacaoDaOperadora : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransacaoDaOperadora");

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
