/*
 * Widens the FavorecidoConta column on the prefixed PagamentosDaOrdemDePagamento table to a
 * 25-character string that still allows nulls.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170214082001, "Alteração do Tamanho do Campo FavorecidoConta de 10 para 25 na Tabela PagamentosDaOrdemDePagamento")]
    public class _20170214082001_Alteracao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        public override void Up()
        {
            Alter.Column("FavorecidoConta").OnTable(_nomeDaTabela)
                .AsString(25).Nullable();
        }

        public override void Down()
        {

        }

        /// <summary>
        /// Built with the same prefix helper the other migrations use to name their tables.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");
    }
}
