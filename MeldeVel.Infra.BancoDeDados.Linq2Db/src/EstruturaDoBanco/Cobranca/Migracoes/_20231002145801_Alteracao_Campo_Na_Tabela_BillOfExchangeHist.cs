/*
 * Widens JsonRetornoApi on the BillOfExchangeHist table. IfDatabase picks different steps for each
 * database engine, and each step runs only when the engine matches.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20231002145801, "Alteração do Tamanho do campo [JsonRetornoApi] na Tabela BillOfExchangeHist")]
    public class _20231002145801_Alteracao_Campo_Na_Tabela_BillOfExchangeHist : Migration
    {
        private readonly string _nomeDaTabela = "BillOfExchangeHist".PrefixoDaCobranca();

        public override void Up()
        {
            // On SQL Server, the column is altered in place to nvarchar(MAX), which keeps the text
            // already stored.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Alter.Column("JsonRetornoApi").OnTable(_nomeDaTabela).AsCustom("nvarchar(MAX)").Nullable();

            // On HANA, the column is dropped and then re-added as BLOB. The drop must come first
            // so the name is free, and values held before the drop are not carried over.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Delete.Column("JsonRetornoApi").FromTable(_nomeDaTabela);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Alter.Table(_nomeDaTabela).AddColumn("JsonRetornoApi").AsCustom("BLOB").Nullable();
        }

        public override void Down()
        {
            Alter.Column("JsonRetornoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }
    }
}
