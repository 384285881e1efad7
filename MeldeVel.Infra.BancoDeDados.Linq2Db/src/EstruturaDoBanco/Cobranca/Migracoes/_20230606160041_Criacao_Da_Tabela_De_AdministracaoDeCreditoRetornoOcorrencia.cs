/*
 * Creates the AdministracaoDeCreditoRetornoOcorrencia table, with an identity key and nullable
 * columns for status, dates, amounts, partner, occurrence code and name, and processing state.
 * BoletoId, DepositoId and RetornoId are plain int columns, with no foreign key constraints
 * declared here. Down drops the table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160041, "Criação tabela AdministracaoDeCreditoRetornoOcorrencia")]
    public class _20230606160041_Criacao_Da_Tabela_De_AdministracaoDeCreditoRetornoOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCreditoRetornoOcorrencia");

        public override void Up()
        {
            // ValorCompromisso, as decimal(16,2), keeps 14 digits before the point and 2 after, so
            // its largest value is 99999999999999.99. DataEmissao holds only a date, while the
            // other date columns keep the time. AnsiString columns store non-Unicode text, whereas
            // String columns are Unicode.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("CodigoOperacao").AsString(50).Nullable()
                .WithColumn("DataOcorrencia").AsDateTime().Nullable()
                .WithColumn("DataCompromisso").AsDateTime().Nullable()
                .WithColumn("BoletoId").AsInt32().Nullable()
                .WithColumn("ValorCompromisso").AsDecimal(16, 2).Nullable()
                .WithColumn("Identificado").AsBoolean().Nullable()
                .WithColumn("ParceiroCodigo").AsAnsiString(20).Nullable()
                .WithColumn("ParceiroNome").AsAnsiString(150).Nullable()
                .WithColumn("Processado").AsBoolean().Nullable()
                .WithColumn("OcorrenciaCodigo").AsInt32().Nullable()
                .WithColumn("OcorrenciaNome").AsAnsiString(150).Nullable()
                .WithColumn("LogDoProcessamento").AsAnsiString(150).Nullable()
                .WithColumn("DepositoId").AsInt32().Nullable()
                .WithColumn("RetornoId").AsInt32().Nullable()
                .WithColumn("DataVencimento").AsDateTime().Nullable()
                .WithColumn("NossoNumero").AsString(50).Nullable()
                .WithColumn("DocumentoId").AsString(40).Nullable()
                .WithColumn("CodigoNaturesa").AsString(3).Nullable()
                .WithColumn("DataEmissao").AsDate().Nullable()
                .WithColumn("DataTerminoContrato").AsDateTime().Nullable();
        }

        public override void Down()
        {
            // Rollback removes the table together with any rows it holds.
            Delete.Table(_nomeDaTabela);
        }
    }
}
