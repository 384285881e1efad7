/*
 * Adds twenty-seven nullable columns to the table whose name PrefixoDeTabela returns for
 * "PagamentosDaOrdemDePagamento", and removes the same columns on rollback. FluentMigrator's
 * runner calls Up when applying this version and Down when reverting it. Both read the table name
 * from one readonly field, so they always act on the same table. Up sends a single chained
 * Alter.Table expression, while Down sends one Delete.Column expression per column and covers the
 * same twenty-seven names.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The runner applies migrations in ascending order of this version number and reverts them in
    /// descending order. Changing the number would move this step relative to the later migrations
    /// in this folder.
    /// </summary>
    [Migration(20160614115701)]
    public class _20160614115701_Criacao_campos_pagamentosDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// Set once per instance by the field initializer. Up and Down both use the returned name
        /// as is, so editing the base name here changes the target table in both directions.
        /// </summary>
        readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.
                                                                      PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Every column is nullable, so the change can be applied to a table that already has
            // rows without giving defaults. The AsString lengths fix the column sizes, and the two
            // AsDecimal columns are given no precision or scale here.
            Alter.Table(_nomeDaTabelaDePagamentoDaOrdemDePagamento)
                 .AddColumn("NumeroBoleto").AsInt32().Nullable()
                 .AddColumn("CodigoDoFornecedor").AsString(15).Nullable()
                 .AddColumn("NomeDoFornecedor").AsString(100).Nullable()
                 .AddColumn("Vencimento").AsDateTime().Nullable()
                 .AddColumn("DataDePagamento").AsDateTime().Nullable()
                 .AddColumn("NumeroPagamento").AsInt32().Nullable()
                 .AddColumn("TotalBoleto").AsDecimal().Nullable()
                 .AddColumn("TotalBoletoMoedaEstrangeira").AsDecimal().Nullable()
                 .AddColumn("ValorPorExtenso").AsString(120).Nullable()
                 .AddColumn("UsuarioAssinado").AsString(155).Nullable()
                 .AddColumn("Endereco").AsString(254).Nullable()
                 .AddColumn("Origem").AsString(1).Nullable()
                 .AddColumn("CodigoDoBanco").AsString(30).Nullable()
                 .AddColumn("NomeDoBanco").AsString(250).Nullable()
                 .AddColumn("ContaBancaria").AsString(50).Nullable()
                 .AddColumn("Agencia").AsString(50).Nullable()
                 .AddColumn("PaisDoBanco").AsString(2).Nullable()
                 .AddColumn("Observacoes").AsString(254).Nullable()
                 .AddColumn("CodigoFormaDePagamento").AsString(15).Nullable()
                 .AddColumn("NomeFormaDePagamento").AsString(100).Nullable()
                 .AddColumn("TipoMeioPagamento").AsInt32().Nullable()
                 .AddColumn("TipoTransf").AsInt32().Nullable()
                 .AddColumn("CodigoDeBarras").AsString(200).Nullable()
                 .AddColumn("LinhaDigitavel").AsString(200).Nullable()
                 .AddColumn("NumeroDoContrato").AsInt32().Nullable()
                 .AddColumn("Finalidade").AsString(30).Nullable()
                 .AddColumn("DataDaTransf").AsDateTime().Nullable();
        }

        /// <summary>
        /// Drops the columns in the same order Up added them. Their values are discarded, and
        /// running Up again recreates the columns empty.
        /// </summary>
        public override void Down()
        {
            // Each name here must match an AddColumn in Up. A column added in Up but left out here
            // would survive a rollback, and the next Up would then fail when it tries to add that
            // column again.
            Delete.Column("NumeroBoleto").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("CodigoDoFornecedor").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("NomeDoFornecedor").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Vencimento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("DataDePagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("NumeroPagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("TotalBoleto").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("TotalBoletoMoedaEstrangeira").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("ValorPorExtenso").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("UsuarioAssinado").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Endereco").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Origem").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("CodigoDoBanco").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("NomeDoBanco").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("ContaBancaria").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Agencia").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("PaisDoBanco").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Observacoes").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("CodigoFormaDePagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("NomeFormaDePagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("TipoMeioPagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("TipoTransf").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("CodigoDeBarras").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("LinhaDigitavel").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("NumeroDoContrato").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("Finalidade").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("DataDaTransf").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        }
    }
}
