using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The card operators' transaction and adjustment types, as TodosTiposDeTransacao (TipoDeTransacaoDaOperadora) and
    /// TodosTiposDeAjuste (TipoDeAjusteDaOperadora) read them for the card statement import: no migration of the first
    /// commit creates their tables. A database that has a table already keeps it.
    /// </summary>
    [Migration(20240516160401, "Criação das Tabelas TiposDeTransacaoDaOperadora e TiposDeAjusteDaOperadora")]
    public class _20240516160401_Criacao_das_Tabelas_TiposDeTransacao_e_TiposDeAjuste_DaOperadora : Migration
    {
        private readonly string[] _nomesDasTabelas =
        {
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransacaoDaOperadora"),
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeAjusteDaOperadora")
        };

        public override void Up()
        {
            foreach (var nomeDaTabela in _nomesDasTabelas)
            {
                if (Schema.Table(nomeDaTabela).Exists())
                    continue;

                Create.Table(nomeDaTabela)
                    .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                    .WithColumn("ConsolidadorCodigo").AsString(5).Nullable()
                    .WithColumn("OperadoraCodigo").AsString(5).Nullable()
                    .WithColumn("Codigo").AsString(50).Nullable()
                    .WithColumn("Descricao").AsString(100).Nullable();
            }
        }

        public override void Down()
        {
            foreach (var nomeDaTabela in _nomesDasTabelas)
                Delete.Table(nomeDaTabela);
        }
    }
}
