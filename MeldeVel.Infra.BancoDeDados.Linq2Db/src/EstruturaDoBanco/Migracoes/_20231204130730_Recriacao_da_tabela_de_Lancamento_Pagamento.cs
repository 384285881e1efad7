/*
 * Creates the LancamentoPagamento table if it is absent and then fills it by copying rows from the
 * Temple_ table, which has the same business columns. Up does the two steps in order. The table
 * must exist before the INSERT runs, and the source table must still exist at that point. That
 * holds because the migration that drops it has a later version number, and FluentMigrator applies
 * versions in ascending order.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231204130730, "Recriação da Tabela [LancamentoPagamento]")]
    public class _20231204130730_Recriacao_da_tabela_de_Lancamento_Pagamento : Migration
    {
        /// <summary>
        /// The name is built once by PrefixoDeTabela and reused for the existence check, the create
        /// and the primary key name.
        /// </summary>
        private static readonly string LancamentoPagamento = PrefixoDeTabela("LancamentoPagamento");

        public override void Up()
        {
            // The existence check only guards the create. The copy below runs in either case, so
            // the source rows are appended to whatever the table already holds.
            if (!Schema.Table(LancamentoPagamento).Exists())
                Create.Table(LancamentoPagamento).WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + LancamentoPagamento + "_Codigo").Identity()
                .WithColumn("CodigoRetorno").AsInt32().Nullable()
                .WithColumn("CodigoParcela").AsInt32().Nullable()
                .WithColumn("IdLancamentoContabil").AsInt32().Nullable()
                .WithColumn("TipoLancamento").AsString(20).Nullable()
                .WithColumn("NumeroDocumento").AsInt32().Nullable()
                .WithColumn("NumeroPagamento").AsInt32().Nullable()
                .WithColumn("NumeroParceiro").AsString(200).Nullable()
                .WithColumn("NomeParceiro").AsString(500).Nullable()
                .WithColumn("CodigoDaFilial").AsInt32().Nullable()
                .WithColumn("Observacao").AsString(4000).Nullable()
                .WithColumn("CodigoContasPagar").AsInt32().Nullable();

            Execute.Sql(QueryMigracaoDados);

        }

        /// <summary>
        /// The INSERT and SELECT lists pair up by position, eleven columns each, so a new column
        /// must go at the same place in both lists.
        /// </summary>
        string QueryMigracaoDados =>
"INSERT INTO \"IV_IB_LancamentoPagamento\"\r\n" +
"                                                (\"CodigoRetorno\",\r\n                                                \"CodigoParcela\",\r\n                                                \"IdLancamentoContabil\",\r\n                                                \"TipoLancamento\",\r\n                                                \"NumeroDocumento\",\r\n                                                \"NumeroPagamento\",\r\n                                                \"NumeroParceiro\",\r\n                                                \"NomeParceiro\",\r\n                                                \"CodigoDaFilial\",\r\n                                                \"Observacao\",\r\n                                                \"CodigoContasPagar\")\r\n" +
"                                                SELECT \"CodigoRetorno\",\r\n                                                \"CodigoParcela\",\r\n                                                \"IdLancamentoContabil\",\r\n                                                \"TipoLancamento\",\r\n                                                \"NumeroDocumento\",\r\n                                                \"NumeroPagamento\",\r\n                                                \"NumeroParceiro\",\r\n                                                \"NomeParceiro\",\r\n                                                \"CodigoDaFilial\",\r\n                                                \"Observacao\",\r\n                                                \"CodigoContasPagar\"\r\n                                                FROM \"Temple_IV_IB_LancamentoPagamento\"";


        public override void Down()
        {
        }
    }
}
