/*
 * Drops the DataGeracaoBoleto, DataVencimento and DataBoleto columns from the same
 * AdministracaoDeCredito table. FluentMigrator applies versions in ascending order, so this runs
 * right after 20230606160038 and removes the DataVencimento column that migration has just added.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160039, "Exclusão de Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160039_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {

        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Each column is dropped by its own expression, in the order written here.
            Delete
                .Column("DataGeracaoBoleto")
                .FromTable(_nomeDaTabela);

            Delete
                .Column("DataVencimento")
                .FromTable(_nomeDaTabela);


            Delete
                .Column("DataBoleto")
                .FromTable(_nomeDaTabela);
        }

        public override void Down()
        {

        }
    }
}
