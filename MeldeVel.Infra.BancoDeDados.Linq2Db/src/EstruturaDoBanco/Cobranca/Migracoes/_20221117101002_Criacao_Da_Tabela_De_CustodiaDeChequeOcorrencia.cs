/*
 * Migration that creates the cheque custody occurrence table, where each row holds free text with
 * the processing user and date, and drops the table on rollback.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221117101002, "Criação tabela CustodiaDeChequeOcorrencia")]
    public class _20221117101002_Criacao_Da_Tabela_De_CustodiaDeChequeOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeChequeOcorrencia");

        public override void Up()
        {
            // Codigo is the only non-null column and is generated by the database. Ocorrencia is a
            // non-Unicode string of up to 4000 characters, and CustodiaDeChequeId and RemessaId
            // are plain integers with no constraint declared.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("NumeroCheque").AsInt32().Nullable()
                .WithColumn("Ocorrencia").AsAnsiString(4000).Nullable()
                .WithColumn("UsuarioProcesso").AsAnsiString(150).Nullable()
                .WithColumn("DataProcesso").AsDateTime().Nullable()
                .WithColumn("CustodiaDeChequeId").AsInt32().Nullable()
                .WithColumn("RemessaId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
