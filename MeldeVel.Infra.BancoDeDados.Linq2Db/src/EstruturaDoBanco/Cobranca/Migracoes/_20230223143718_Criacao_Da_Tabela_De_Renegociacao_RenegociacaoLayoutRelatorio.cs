/*
 * Creates the prefixed RenegociacaoLayoutRelatorio table only when it does not already exist. The
 * table has an identity integer key, an 80-character ANSI description and a binary Relatorio
 * column. The binary type differs between databases, so the create is written twice behind
 * IfDatabase filters, once for the Hana identifier and once for the SQL Server identifier. Down
 * drops the table without any existence check.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    /// <summary>
    /// Criando a tabela de configuração dos relatorios.
    /// </summary>
    [Migration(20230223143718, "Criação da tabela de [RenegociacaoLayoutRelatorio]")]
    public class _20230223143718_Criacao_Da_Tabela_De_Renegociacao_RenegociacaoLayoutRelatorio : Migration
    {
        /// <summary>
        /// Nome da Tabela.
        /// </summary>
        public readonly string _nomeDaTabela = PrefixoDaCobranca("RenegociacaoLayoutRelatorio");

        /// <inheritdoc/>
        public override void Up()
        {
            // The existence check makes Up do nothing when the table is already present.
            if (!Schema.Table(_nomeDaTabela).Exists())
            {
                // Only the branch whose identifier matches the running database executes. Here
                // Relatorio is stored as BLOB.
                this.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                    .Create.Table(_nomeDaTabela)
                    .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                    .WithColumn("Descricao").AsAnsiString(80).Nullable()
                    .WithColumn("Relatorio").AsCustom("BLOB").Nullable();

                // Here Relatorio is stored as varbinary(MAX). A database matching neither
                // identifier gets no table.
                this.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                    .Create.Table(_nomeDaTabela)
                    .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                    .WithColumn("Descricao").AsAnsiString(80).Nullable()
                    .WithColumn("Relatorio").AsCustom("varbinary(MAX)").Nullable();
            }
        }

        /// <inheritdoc/>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
