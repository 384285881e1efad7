/*
 * Adds three nullable payee bank columns to the payment-order payments table: bank as an integer,
 * and branch and account as strings of up to 10 characters. Down drops the same columns.
 * FluentMigrator runs Up or Down by the migration number, and both use one table name.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20160505171501, "Novos Campos [FavorecidoBanco] no Pagamento da Ordem de Pagamento")]
public class _20160505171501_Criacao_campos_pagamentosDaOrdemDePagamento : Migration
{
    private readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = null;

    public _20160505171501_Criacao_campos_pagamentosDaOrdemDePagamento()
    {
        // Resolved once in the constructor so that Up and Down act on the same table name that
        // PrefixoDeTabela returns.
        _nomeDaTabelaDePagamentoDaOrdemDePagamento = PrefixoDeTabela("PagamentosDaOrdemDePagamento");
    }

    public override void Down()
    {
        Delete.Column("FavorecidoBanco").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        Delete.Column("FavorecidoAgencia").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        Delete.Column("FavorecidoConta").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
    }

    public override void Up()
    {
        // Each column is nullable, so existing payment rows need no value when it is added.
        Alter.Table(_nomeDaTabelaDePagamentoDaOrdemDePagamento)
             .AddColumn("FavorecidoBanco").AsInt32().Nullable()
             .AddColumn("FavorecidoAgencia").AsString(10).Nullable()
             .AddColumn("FavorecidoConta").AsString(10).Nullable();
    }
}
