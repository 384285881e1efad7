/*
 * Drops the QrCodePix column from the prefixed PagamentosDaOrdemDePagamento table on Up and
 * recreates it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201015101301, "Remoção do Campo  [QrCodePix] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20201015101301_Remocao_De_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            Delete.Column("QrCodePix").FromTable(this._nomeDaTabela);
        }

        public override void Down()
        {
            // The column is recreated as a nullable 1000-character string, and it comes back
            // empty, since the values removed by Up are not restored.
            Create.Column("QrCodePix").OnTable(this._nomeDaTabela).AsString(1000).Nullable();
        }
    }
}
