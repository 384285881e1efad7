/*
 * Adds ten nullable columns to the billing-prefixed AdministracaoDeCredito table, among them
 * NossoNumero, LinhaDigitavel, Uf and ValorDaParcela. Each column goes through its own Alter.Table
 * call on the shared table name. Down is empty, so a rollback keeps them all.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160022, "Criação do Campos na Tabela AdministracaoDeCredito")]
    public class _20230606160022_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("NossoNumero").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("BoletoStatus").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("DataGeracaoBoleto").AsDateTime().Nullable();
            // TipoDocumentoId and DataDeEnvio match the names and types of the same columns in the
            // AdministracaoDeCreditoHistorico table.
            Alter.Table(_nomeDaTabela).AddColumn("TipoDocumentoId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ParcelaId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("DataDeEnvio").AsDateTime().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Uf").AsString(2).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("LinhaDigitavel").AsString(260).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("SerialDaNf").AsString(10).Nullable();
            // Precision 16 with scale 2 allows 14 digits before the decimal point and two after,
            // so the largest value is 99999999999999.99.
            Alter.Table(_nomeDaTabela).AddColumn("ValorDaParcela").AsDecimal(16, 2).Nullable();
        }

        public override void Down()
        {
        }
    }
}
