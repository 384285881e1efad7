/*
 * Creates a table with four nullable 100-character text columns keyed by an auto-increment Id, and
 * drops it in Down. The migration runner places this migration among the others by the version
 * number in the attribute.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20180404152145, "Criação da Tabela EmpresaEmailPorProjeto")]
    public class _20180404152145_Criacao_da_Tabela_EmpresaEmailPorProjeto : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("EmpresaEmailPorProjeto");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("BancoDeDadosDaEmpresa").AsString(100).Nullable()
                .WithColumn("Projeto").AsString(100).Nullable()
                .WithColumn("Contato").AsString(100).Nullable()
                .WithColumn("Email").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
