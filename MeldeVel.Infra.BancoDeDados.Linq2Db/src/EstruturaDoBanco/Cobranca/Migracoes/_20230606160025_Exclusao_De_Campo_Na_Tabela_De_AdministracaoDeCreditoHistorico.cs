/*
 * Drops the StatusId column from the table that PrefixoDaCobranca names for
 * AdministracaoDeCreditoHistorico, at version 20230606160025, so that 20230606160026 can then add
 * AdminCreditoStatus to it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160025, "Exclusão de Campos na Tabela AdministracaoDeCreditoHistorico")]
    public class _20230606160025_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {
            Delete.Column("StatusId").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
