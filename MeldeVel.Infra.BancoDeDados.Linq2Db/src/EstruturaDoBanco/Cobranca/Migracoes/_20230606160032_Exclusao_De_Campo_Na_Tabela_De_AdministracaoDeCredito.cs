/*
 * Drops thirteen columns from the table that PrefixoDaCobranca names for AdministracaoDeCredito,
 * at version 20230606160032. The AdminCreditoStatus column added by 20230606160024 stays in place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160032, "Exclusao de Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160032_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // The drops run as separate statements in the order written, so a failure partway
            // stops the drops after it.
            Delete.Column("Uf").FromTable(_nomeDaTabela);
            Delete.Column("DataDeEnvio").FromTable(_nomeDaTabela);
            Delete.Column("LinhaDigitavel").FromTable(_nomeDaTabela);
            Delete.Column("FilialId").FromTable(_nomeDaTabela);
            Delete.Column("PaisBanco").FromTable(_nomeDaTabela);
            Delete.Column("NumeroBanco").FromTable(_nomeDaTabela);
            Delete.Column("Agencia").FromTable(_nomeDaTabela);
            Delete.Column("Conta").FromTable(_nomeDaTabela);
            Delete.Column("DepositoId").FromTable(_nomeDaTabela);
            // This affects only AdministracaoDeCredito; the column of the same name in
            // AdministracaoDeCreditoRemessa was dropped by 20230606160030.
            Delete.Column("AgenciaEntrega").FromTable(_nomeDaTabela);
            Delete.Column("Situacao").FromTable(_nomeDaTabela);
            Delete.Column("Observacao").FromTable(_nomeDaTabela);
            Delete.Column("SerialDaNf").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
