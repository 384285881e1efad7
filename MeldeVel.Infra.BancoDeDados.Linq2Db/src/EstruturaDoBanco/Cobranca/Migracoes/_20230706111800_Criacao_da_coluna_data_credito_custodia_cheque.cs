/*
 * Adds a nullable DataCredito date-time column to the check-custody table. Down drops it, which
 * discards any values stored since Up ran.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230706111800, "Criação da Coluna DataCredito para Custodia de Cheque")]
    public class _20230706111800_Criacao_da_coluna_data_credito_custodia_cheque : Migration
    {
        private readonly string _nomeDaTabela = nameof(CustodiaDeCheque).PrefixoDaCobranca();

        public override void Up()
        {
            // The column is nullable, so the alter succeeds on a table that already holds rows,
            // and those rows receive null.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DataCredito").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Column("DataCredito").FromTable(_nomeDaTabela);
        }
    }
}
