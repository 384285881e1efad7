/*
 * Adds the nullable integer column AdminCreditoStatus to AdministracaoDeCreditoHistorico at
 * version 20230606160026. This gives the history table the same column that 20230606160024 added
 * to AdministracaoDeCredito.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160026, "Criação do Campo na Tabela AdministracaoDeCreditoHistorico")]
    public class _20230606160026_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {
            // Existing history rows take NULL here, since no default value is given.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AdminCreditoStatus")
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
