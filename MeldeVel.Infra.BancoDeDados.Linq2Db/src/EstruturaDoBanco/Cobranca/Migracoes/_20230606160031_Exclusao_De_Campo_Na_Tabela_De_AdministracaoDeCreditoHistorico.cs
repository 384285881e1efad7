/*
 * Drops Situacao, Observacao and DataDeEnvio from AdministracaoDeCreditoHistorico at version
 * 20230606160031. Version 20230606160032 then drops columns with the same names from
 * AdministracaoDeCredito, which touches only that table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160031, "Exclusao do Campo na Tabela AdministracaoDeCreditoHistorico ")]
    public class _20230606160031_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {
            // Each call drops one column, and the three run in the order written; the data they
            // held is lost.
            Delete.Column("Situacao").FromTable(_nomeDaTabela);
            Delete.Column("Observacao").FromTable(_nomeDaTabela);
            Delete.Column("DataDeEnvio").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
