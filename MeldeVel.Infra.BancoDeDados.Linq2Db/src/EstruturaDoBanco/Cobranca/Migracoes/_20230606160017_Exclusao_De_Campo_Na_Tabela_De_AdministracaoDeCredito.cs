/*
 * Removes the CotasAReceberId column from the billing-prefixed AdministracaoDeCredito table. Down
 * is empty, so a rollback does not bring the column back.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160017, "Exclusao do Campo [CotasAReceberId] na Tabela AdministracaoDeCredito ")]
    public class _20230606160017_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Any values stored in this column are lost when Up runs.
            Delete.Column("CotasAReceberId").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
