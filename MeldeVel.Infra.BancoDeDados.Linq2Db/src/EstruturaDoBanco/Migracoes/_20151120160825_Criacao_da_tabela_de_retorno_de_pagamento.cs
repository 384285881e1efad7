/*
 * Creates the payment-order return schema in three tables: a small code table of return statuses,
 * a header table with one identity-keyed row per return, and an occurrence table holding per-item
 * amounts and bank data. Up creates the three tables and then seeds the status table from a fixed
 * code-to-description map, so those rows exist as soon as the migration finishes. Down drops the
 * tables in the reverse of the order Up created them.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using FluentMigrator;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using System.Collections.Generic;

    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number, so this one
    /// runs after every migration with a smaller number and before the later ones in this folder.
    /// </summary>
    [Migration(20151120160825)]
    public class _20151120160825_Criacao_da_tabela_de_retorno_de_pagamento : Migration
    {
        /// <summary>
        /// Seed data for the status table: each key becomes a Codigo and each value a Descricao, so
        /// a description added here must fit within the 30 characters that column allows.
        /// </summary>
        private readonly Dictionary<int, string> _statusRetornoDeOrdemDePagamento = new Dictionary<int, string>
        {
            { 0, "Não Informado"},
            { 1, "Aberto"},
            { 2, "Validado"},
            { 3, "Processado"}
        };

        /// <summary>
        /// Each table name is built once per type by passing the base name through PrefixoDeTabela.
        /// Up, Down and the primary key names all use these same strings, so a table is dropped
        /// under the name it was created with.
        /// </summary>
        private static readonly string RetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");
        private static readonly string StatusDoRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDoRetornoDeOrdemDePagamento");
        private static readonly string OcorrenciaDoRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Codigo here is a plain Int16 key with no Identity, so the seed rows inserted below
            // set it explicitly to the values 0 to 3.
            Create.Table(StatusDoRetornoDeOrdemDePagamento)
                .WithColumn("Codigo").AsInt16().PrimaryKey("PK_" + StatusDoRetornoDeOrdemDePagamento + "_Codigo")
                .WithColumn("Descricao").AsString(30).NotNullable();

            // Cabeçalho do Retorno de Pagamento
            Create.Table(RetornoDeOrdemDePagamento)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + RetornoDeOrdemDePagamento + "_Codigo").Identity()
                .WithColumn("Descricao").AsString(300).NotNullable()
                .WithColumn("Status").AsInt16()
                .WithColumn("CodigoDoContrato").AsInt32().NotNullable()
                .WithColumn("DataDeCriacao").AsDateTime()
                .WithColumn("DebitoDoBanco").AsDecimal(10, 2)
                .WithColumn("DebitoDoBancoManual").AsDecimal(10, 2)
                .WithColumn("DefinirManual").AsBoolean();

            // Ocorrência do Retorno de Pagamento
            Create.Table(OcorrenciaDoRetornoDeOrdemDePagamento)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + OcorrenciaDoRetornoDeOrdemDePagamento + "_Codigo").Identity()
                .WithColumn("Status").AsInt16()
                .WithColumn("Situacao").AsInt16()
                .WithColumn("Data").AsDateTime()
                .WithColumn("Pago").AsBoolean()
                .WithColumn("NumeroDoControle").AsInt32()
                .WithColumn("Documento").AsString().Nullable()
                .WithColumn("Desconto").AsDecimal(10, 2)
                .WithColumn("Juros").AsDecimal(10, 2)
                .WithColumn("Multa").AsDecimal(10, 2)
                .WithColumn("OutrasTaxas").AsDecimal(10, 2)
                .WithColumn("ValorPago").AsDecimal(10, 2)
                .WithColumn("TaxaBancaria").AsDecimal(10, 2)
                .WithColumn("ValorLancamento").AsDecimal(10, 2)
                .WithColumn("JurosDeDesconto").AsDecimal(10, 2)
                .WithColumn("IofDeDesconto").AsDecimal().Nullable()
                .WithColumn("TipoDePagamento").AsString().Nullable()
                .WithColumn("TipoDePagamentoAnterior").AsString().Nullable()
                .WithColumn("DescricaoDaOcorrencia").AsString().Nullable()
                .WithColumn("Ocorrencia").AsString(50).NotNullable()
                .WithColumn("Boleto").AsInt32().Nullable()
                .WithColumn("Manual").AsBoolean().Nullable()
                .WithColumn("ParcelaFechada").AsBoolean().Nullable()
                .WithColumn("Nome").AsString().Nullable()
                .WithColumn("NumeroDoDocumento").AsInt16().Nullable()
                .WithColumn("SerialDaNf").AsInt32().Nullable()
                .WithColumn("TipoDoDocumento").AsString().Nullable()
                .WithColumn("ParcelasAgrupadas").AsBoolean().Nullable()
                .WithColumn("Agencia").AsInt32().Nullable()
                .WithColumn("CodigoCedente").AsInt32().Nullable()
                .WithColumn("Carteira").AsString().Nullable()
                .WithColumn("ContaBancaria").AsInt32().Nullable()
                .WithColumn("Identificado").AsBoolean().Nullable()
                .WithColumn("RetornoPagamento_Id").AsInt32();

            // The inserts are queued after the Create expressions, so the status table already
            // exists when its rows are written; each dictionary entry yields exactly one row.
            foreach (var status in _statusRetornoDeOrdemDePagamento)
                Insert.IntoTable(StatusDoRetornoDeOrdemDePagamento)
                    .Row(new { Codigo = status.Key, Descricao = status.Value });
        }

        public override void Down()
        {
            Delete.Table(OcorrenciaDoRetornoDeOrdemDePagamento);
            Delete.Table(RetornoDeOrdemDePagamento);
            Delete.Table(StatusDoRetornoDeOrdemDePagamento);
        }
    }
}
