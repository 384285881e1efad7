/*
 * Makes the same change as for BoletoComplemento, this time to NumeroParcelaNotificacao in
 * PagamentosDaOrdemDePagamento. Up makes it nullable text of up to 20 characters, and Down returns
 * it to a nullable Int32.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210920115833,
    description: "Alteração do Campo [NumeroParcelaNotificacao] de int para string da tabela PagamentosDaOrdemDePagamento")]
    public class _20210920115833_Alteracao_Campos_Da_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("PagamentosDaOrdemDePagamento");
        public override void Up()
        {
            Alter.Column("NumeroParcelaNotificacao").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {
            // Text such as "3" converts back to 3, but a value containing letters cannot be
            // converted to an integer.
            Alter.Column("NumeroParcelaNotificacao").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }
    }
}
