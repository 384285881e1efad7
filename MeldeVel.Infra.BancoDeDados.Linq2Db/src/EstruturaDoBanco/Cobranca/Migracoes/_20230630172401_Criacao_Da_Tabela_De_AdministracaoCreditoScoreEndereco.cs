/*
 * Creates a table of address rows, each tied to a score record by the required ScoreCodigo value,
 * and drops it again when this version is rolled back. FluentMigrator runs migrations in ascending
 * order of the attribute's number, so that number fixes when the table appears.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230630172401, "Criação tabela IV_IB_AdministracaoCreditoScoreEndereco")]
    public class _20230630172401_Criacao_Da_Tabela_De_AdministracaoCreditoScoreEndereco : Migration
    {
        /// <summary>
        /// Computed once and shared by both steps and the key name, so they always refer to the
        /// same table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreEndereco");

        public override void Up()
        {
            // The key is named "PK_" plus the table name plus "_Id", and latitude and longitude
            // are kept as text of up to 50 characters rather than as numbers.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("TipoLogradouro").AsString(10).Nullable()
                .WithColumn("Logradouro").AsString(200).Nullable()
                .WithColumn("Numero").AsString(30).Nullable()
                .WithColumn("Complemento").AsString(100).Nullable()
                .WithColumn("Bairro").AsString(50).Nullable()
                .WithColumn("Cidade").AsString(50).Nullable()
                .WithColumn("Uf").AsString(10).Nullable()
                .WithColumn("Cep").AsString(20).Nullable()
                .WithColumn("Latitude").AsString(50).Nullable()
                .WithColumn("Longitude").AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
