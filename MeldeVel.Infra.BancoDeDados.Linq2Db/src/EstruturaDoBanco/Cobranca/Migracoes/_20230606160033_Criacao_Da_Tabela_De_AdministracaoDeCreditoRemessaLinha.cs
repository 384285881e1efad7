/*
 * Creates the table that PrefixoDaCobranca names for AdministracaoDeCreditoRemessaLinha, at
 * version 20230606160033. Each row gets an identity key, Codigo, and eighteen nullable columns.
 * Down drops the table, so rolling back this version removes it along with all its rows.
 */
using FluentMigrator;
using FluentMigrator.Builders.Create.Table;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160033, "Criação tabela AdministracaoDeCreditoRemessaLinha")]
    public class _20230606160033_Criacao_Da_Tabela_De_AdministracaoDeCreditoRemessaLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha");
        
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("BoletoId").AsInt32().Nullable()
                .WithColumn("BoletoStatus").AsInt32().Nullable()
                .WithColumn("RemessaId").AsInt32().Nullable()
                .WithColumn("AdminCreditoStatus").AsInt32().Nullable()
                .WithColumn("ValorBoleto").AsDecimal(16, 2).Nullable()
                .WithColumn("ValorParcela").AsDecimal(16, 2).Nullable()
                .WithColumn("MeioDePagamento").AsString(20).Nullable()
                .WithColumn("ParcelaId").AsInt32().Nullable()
                .WithColumn("NossoNumero").AsString(50).Nullable()
                .WithColumn("DataDocumento").AsDateTime().Nullable()
                .WithColumn("BoletoVencimento").AsDateTime().Nullable()
                .WithColumn("EmpresaId").AsInt32().Nullable()
                .WithColumn("DocumentoId").AsString(40).Nullable()
                .WithColumn("TipoDeDocumentoId").AsInt32().Nullable()
                .WithColumn("ParceiroCodigo").AsAnsiString(20).Nullable()
                .WithColumn("ParceiroNome").AsAnsiString(150).Nullable()
                .WithColumn("CotasAReceberId").AsInt32().Nullable()
                .WithColumn("DataPagamento").AsString(20).Nullable()
            ;
        }

        public override void Down()
        {
            // Dropping the table also removes its rows and its primary key constraint.
            Delete.Table(_nomeDaTabela);
        }
    }
}
