/*
 * Creates the billing-prefixed AdministracaoDeCreditoRemessaArquivo table, where each row pairs a
 * RemessaId with an ArquivoId. Rollback drops the table.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160021, "Criação tabela AdministracaoDeCreditoRemessaArquivo")]
    public class _20230606160021_Criacao_Da_Tabela_De_AdminCreditoRemessaArquivo : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaArquivo");

        public override void Up()
        {

            // Only the identity key is constrained. No foreign keys or unique index are declared,
            // so a pair can repeat and either id may be null.
            Create.Table(_nomeDaTabela)
                    .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                    .WithColumn("RemessaId").AsInt32().Nullable()
                    .WithColumn("ArquivoId").AsInt32().Nullable();

        }

        public override void Down()
        {
            // Dropping the table removes every stored pairing with it.
            Delete.Table(_nomeDaTabela);
        }
    }
}
