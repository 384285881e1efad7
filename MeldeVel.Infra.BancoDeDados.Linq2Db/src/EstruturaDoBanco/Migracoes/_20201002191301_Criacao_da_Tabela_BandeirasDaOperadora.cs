using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The operators' card brands, as TodasAsBandeiras reads them (BandeiraDaOperadora): the first commit holds no
    /// migration that creates the table that _20201002191401 and _20221212181401 change. A database that has the table
    /// already keeps it.
    /// </summary>
    [Migration(20201002191301, "Criação da Tabela BandeirasDaOperadora")]
    public class _20201002191301_Criacao_da_Tabela_BandeirasDaOperadora : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BandeirasDaOperadora");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabela).Exists())
                return;

            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("ConsolidadorCodigo").AsString(5).Nullable()
                .WithColumn("OperadoraCodigo").AsString(5).Nullable()
                .WithColumn("Codigo").AsString(5).Nullable()
                .WithColumn("Descricao").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
