/*
 * Creates the Arquivo table, which stores a binary Conteudo column whose maximum size depends on
 * the database connection type, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220103152701, "Criação da Tabela Arquivo")]
    public class _20220103152701_Criacao_Da_Tabela_Arquivo : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Arquivo");

        public override void Up()
        {
            // The connection type is resolved while Up runs, passing this migration to
            // DefaultKernelBaseForDb.
            var iTiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // When IsHana() returns true, Conteudo is created with size 5000; otherwise it gets
            // int.MaxValue, 2147483647.
            int tamanhoCampoBinario = iTiposDeConexaoComBancoDeDados.IsHana() ? 5000 : int.MaxValue;

            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("Nome").AsString(300).Nullable()
                .WithColumn("Data").AsDateTime().Nullable()
                .WithColumn("Tipo").AsString(50).Nullable()
                .WithColumn("Conteudo").AsBinary(tamanhoCampoBinario).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
