/*
 * Adds a nullable string column of up to 100 characters, named TxIdPix, to the prefixed
 * PagamentosDaOrdemDePagamento table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201009083301, "Criação do Campo [TxIdPix] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20201009083301_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("TxIdPix").OnTable(this._nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column and the values stored in it.
            Delete.Column("TxIdPix").FromTable(this._nomeDaTabela);
        }
    }
}
