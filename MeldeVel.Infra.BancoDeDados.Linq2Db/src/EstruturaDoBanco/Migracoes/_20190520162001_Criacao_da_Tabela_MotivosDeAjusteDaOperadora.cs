using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The operators' adjustment reasons, as TodosMotivosDeAjuste reads them (MotivoDeAjusteDaOperadora): the first
    /// commit holds no migration that creates the table that _20190520162101 and _20211221105801 add columns to. A
    /// database that has the table already keeps it.
    /// </summary>
    [Migration(20190520162001, "Criação da Tabela MotivosDeAjusteDaOperadora")]
    public class _20190520162001_Criacao_da_Tabela_MotivosDeAjusteDaOperadora : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MotivosDeAjusteDaOperadora");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabela).Exists())
                return;

            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("ConsolidadorCodigo").AsString(5).Nullable()
                .WithColumn("OperadoraCodigo").AsString(5).Nullable()
                .WithColumn("Codigo").AsString(50).Nullable()
                .WithColumn("Descricao").AsString(100).Nullable()
                .WithColumn("TipoDeAjuste").AsString(100).Nullable()
                .WithColumn("ContaContabilExterior").AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
