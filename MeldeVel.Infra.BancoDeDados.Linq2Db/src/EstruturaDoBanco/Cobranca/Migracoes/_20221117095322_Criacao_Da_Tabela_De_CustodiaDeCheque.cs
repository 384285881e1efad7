/*
 * Defines a FluentMigrator migration that creates the cheque custody table on upgrade and drops it
 * on rollback. The runner orders migrations by the version in the attribute and records each
 * applied version, so Up runs once per database and Down runs only when rolling back below this
 * version.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// The version number fixes this migration's place in the run order; changing it makes the
    /// runner treat the migration as new and unapplied.
    /// </summary>
    [Migration(20221117095322, "Criação tabela CustodiaDeCheque")]
    public class _20221117095322_Criacao_Da_Tabela_De_CustodiaDeCheque : Migration
    {
        /// <summary>
        /// Up and Down read the same computed name, so creation and deletion target the same table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeCheque");

        public override void Up()
        {
            // Only Codigo is required: it is an identity primary key that the database fills in.
            // Every other column accepts null, and id columns such as ContratoId, DepositoId or
            // RemessaId are plain integers with no foreign key declared.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("CodigoCheque").AsInt32().Nullable()
                .WithColumn("NumeroCheque").AsInt32().Nullable()
                .WithColumn("PaisBanco").AsAnsiString(3).Nullable()
                .WithColumn("NumeroBanco").AsAnsiString(30).Nullable()
                .WithColumn("Agencia").AsAnsiString(30).Nullable()
                .WithColumn("Conta").AsAnsiString(30).Nullable()
                .WithColumn("ContaContabil").AsAnsiString(50).Nullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("DataCheque").AsDateTime().Nullable()
                .WithColumn("DataDeposito").AsDateTime().Nullable()
                .WithColumn("Detalhes").AsAnsiString(150).Nullable()
                .WithColumn("CodigoParceiro").AsAnsiString(20).Nullable()
                .WithColumn("NomeParceiro").AsAnsiString(150).Nullable()
                .WithColumn("DataRecibo").AsDateTime().Nullable()
                .WithColumn("CotasAReceberId").AsInt32().Nullable()
                .WithColumn("ValorCheque").AsDecimal().Nullable()
                .WithColumn("EhPreDatado").AsBoolean().Nullable()
                .WithColumn("DepositoId").AsInt32().Nullable()
                .WithColumn("Moeda").AsAnsiString(20).Nullable()
                .WithColumn("RemessaId").AsInt32().Nullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("DataRemessa").AsDateTime().Nullable()
                ;
        }

        public override void Down()
        {
            // Dropping the table also discards every row it holds.
            Delete.Table(_nomeDaTabela);
        }
    }
}
