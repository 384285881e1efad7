/*
 * Creates the VisaoFluxoContasParaDesconsiderar table, and Down drops the whole table with its
 * data.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230215184021, "Criação da Tabela VisaoFluxoContasParaDesconsiderar")]
    public class _20230215184021_Criacao_Da_Tabela_VisaoFluxoContasParaDesconsiderar : Migration
    {
        private readonly string _nomeDaTabela = "VisaoFluxoContasParaDesconsiderar".PrefixoDeTabela();

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("ContaContabil").AsString(50).Nullable()
                .WithColumn("ContaContabilNome").AsString(100).Nullable();
        } 

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
