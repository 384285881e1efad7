/*
 * Migration that creates a table whose rows pair a remittance id with a file id, and drops it on
 * rollback.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221118145130, "Criação tabela CustodiaDeChequeRemessaArquivo")]
    public class _20221118145130_Criacao_Da_Tabela_De_CustodiaDeChequeRemessaArquivo : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeChequeRemessaArquivo");

        public override void Up()
        {
            // Neither RemessaId nor ArquivoId is required or unique, so the same pair can be
            // stored more than once.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("RemessaId").AsInt32().Nullable()
                .WithColumn("ArquivoId").AsInt32().Nullable();
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
