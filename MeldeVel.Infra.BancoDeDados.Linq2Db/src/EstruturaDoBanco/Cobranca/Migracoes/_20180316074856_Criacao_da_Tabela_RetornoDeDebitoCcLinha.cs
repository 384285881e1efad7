/*
 * Defines a FluentMigrator schema migration with version number 20180316074856. Up creates a table
 * of per-line records: an identity Id key, an indexed RetornoId, and nullable text, date, decimal,
 * integer and boolean columns. Down drops the whole table again. Both methods use the name from
 * the same prefix helper, so they always address the same table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20180316074856, "Criação da Tabela RetornoDeDebitoCcLinha")]
    public class _20180316074856_Criacao_da_Tabela_RetornoDeDebitoCcLinha : Migration
    {
        /// <summary>
        /// Computed once per instance by the shared prefix helper. The primary key and index names
        /// below are built from it, so they follow any change to the prefix.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RetornoDeDebitoCcLinha");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("RetornoId").AsInt32().Nullable().Indexed("IDX_" + _nomeDaTabela + "_RetornoId")
                .WithColumn("Situacao").AsInt32().Nullable()
                .WithColumn("Identificado").AsBoolean().Nullable()
                .WithColumn("TipoOcorrencia").AsString(10).Nullable()
                .WithColumn("Ocorrencia").AsString(150).Nullable()
                .WithColumn("ClienteNaEmpresa").AsString(30).Nullable()
                .WithColumn("AgenciaDebito").AsString(10).Nullable()
                .WithColumn("ClienteNoBanco").AsString(30).Nullable()
                .WithColumn("ClienteNaEmpresaNovo").AsString(30).Nullable()
                .WithColumn("DataVencimento").AsDate().Nullable()
                .WithColumn("ValorDebito").AsDecimal().Nullable()
                .WithColumn("DataMovimento").AsDate().Nullable()
                .WithColumn("CodigoMoeda").AsString(10).Nullable()
                .WithColumn("NumeroDeControle").AsString(50).Nullable()
                .WithColumn("CodigoDeRetorno").AsInt32().Nullable()
                .WithColumn("CodigoMovimento").AsInt32().Nullable()
                .WithColumn("NomeDoCliente").AsString(100).Nullable()
                .WithColumn("TipoCnpjCpf").AsInt32().Nullable()
                .WithColumn("CnpjCpf").AsString(20).Nullable()
                .WithColumn("CidadeDoCliente").AsString(100).Nullable()
                .WithColumn("UfDoCliente").AsString(10).Nullable()
                .WithColumn("Processado").AsBoolean().Nullable()
                .WithColumn("ErroDeProcessamento").AsString(150).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
