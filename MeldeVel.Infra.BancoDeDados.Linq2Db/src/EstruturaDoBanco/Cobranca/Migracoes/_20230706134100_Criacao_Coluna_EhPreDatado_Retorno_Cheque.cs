/*
 * Adds a nullable boolean EhPreDatado column to the check-custody return occurrence table. Down
 * removes it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230706134100, "Criação da Coluna EhPreDatado para retorno de cheque")]
    public class _20230706134100_Criacao_Coluna_EhPreDatado_Retorno_Cheque : Migration
    {
        private readonly string _nomeDaTabela = nameof(CustodiaDeChequeRetornoOcorrencia).PrefixoDaCobranca();

        public override void Up()
        {
            // No default is set, so existing rows read null rather than false. Readers must treat
            // null as a third state.
            Alter.Table(_nomeDaTabela)
                .AddColumn("EhPreDatado").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("EhPreDatado").FromTable(_nomeDaTabela);
        }
    }
}
