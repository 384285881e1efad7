/*
 * Creates the CredenciamentoExterno table, whose name comes from PrefixoDaCobranca, with an
 * auto-numbered Codigo key and five optional columns. Down drops the whole table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230525123308, "Criação da Tabela CredenciamentoExterno")]
    public class _20230525123308_Criacao_da_Tabela_CredenciamentoExterno : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CredenciamentoExterno");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").Identity()
                .WithColumn("IdExterno").AsString(150).Nullable()
                .WithColumn("CodigoParceiro").AsString(100).Nullable()
                .WithColumn("NomeParceiro").AsString(500).Nullable()
                .WithColumn("ItemExterno").AsString(500).Nullable()
                .WithColumn("EmpresaId").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
