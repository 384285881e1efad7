/*
 * Adds a nullable string column of up to 500 characters, named LinkUrlPix, to the prefixed
 * PagamentosDaOrdemDePagamento table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201015100501, "Alteração do Tamanho do Campo [TxIdPix] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20201015100501_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("LinkUrlPix").OnTable(this._nomeDaTabela).AsString(500).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column along with any stored links.
            Delete.Column("LinkUrlPix").FromTable(this._nomeDaTabela);
        }
    }
}
