/*
 * Defines a FluentMigrator migration that creates a table of credit administration records under
 * the billing prefix and drops it again on rollback. The rows hold a required identity key plus
 * nullable remittance, document, status, message, user and date columns. The table name is
 * computed once per instance by PrefixoDaCobranca, and Up and Down both use it, so they always act
 * on the same table.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    /// <summary>
    /// FluentMigrator applies migrations in ascending version order and records this number once it
    /// is applied, so the number must stay unique and unchanged.
    /// </summary>
    [Migration(20230606160016, "Criação tabela AdministracaoDeCreditoHistorico")]
    public class _20230606160016_Criacao_Da_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {

            // Codigo is the only required column: an identity primary key whose constraint is
            // named PK_ plus the prefixed table name plus _Id. Every other column accepts null.
            Create.Table(_nomeDaTabela)
                    .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                    .WithColumn("CodigoBoleto").AsInt32().Nullable()
                    .WithColumn("CodigoDocumento").AsInt32().Nullable()
                    .WithColumn("CodigoConvenio").AsInt32().Nullable()
                    .WithColumn("CodigoRemessa").AsInt32().Nullable()
                    .WithColumn("DataRemessa").AsDateTime().Nullable()
                    .WithColumn("Situacao").AsInt32().Nullable()
                    .WithColumn("Mensagem").AsString(300).Nullable()
                    .WithColumn("Observacao").AsString(300).Nullable()
                    .WithColumn("Usuario").AsString(300).Nullable()
                    .WithColumn("DataHistorico").AsDateTime().Nullable()
                    .WithColumn("TipoDocumentoId").AsInt32().Nullable()
                    .WithColumn("CotasAReceberId").AsInt32().Nullable()
                    .WithColumn("EmpresaId").AsInt32().Nullable()
                    .WithColumn("DataDeEnvio").AsDateTime().Nullable()
                    .WithColumn("StatusId").AsInt32().Nullable();

        }

        public override void Down()
        {
            // Dropping the table also discards every row it holds.
            Delete.Table(_nomeDaTabela);
        }
    }
}
