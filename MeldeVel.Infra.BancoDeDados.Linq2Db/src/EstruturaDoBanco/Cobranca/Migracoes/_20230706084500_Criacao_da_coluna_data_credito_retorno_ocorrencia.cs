/*
 * Adds a nullable DataCredito date-time column to the check-custody return occurrence table. Down
 * removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230706084500, "Criação da Coluna DataCredito")]
    public class _20230706084500_Criacao_da_coluna_data_credito_retorno_ocorrencia : Migration
    {
        private readonly string _nomeDaTabela = nameof(CustodiaDeChequeRetornoOcorrencia).PrefixoDaCobranca();

        public override void Up()
        {
            // The column is nullable, so rows already in the table stay valid and read as null for
            // it.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DataCredito").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Column("DataCredito").FromTable(_nomeDaTabela);
        }
    }
}
