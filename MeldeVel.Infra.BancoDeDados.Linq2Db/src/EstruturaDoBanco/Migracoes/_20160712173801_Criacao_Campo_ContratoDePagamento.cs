/*
 * Adds a nullable PrefixoNrDocumento text column of at most three characters to the
 * contract-of-payment table, and drops it when FluentMigrator rolls this version back.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160712173801L, "Criação de Campos[PrefixoNrDocumento] no Contrato de Pagamento")]
    public class _20160712173801_Criacao_Campo_ContratoDePagamento : Migration
    {
        /// <summary>
        /// The table name is built once per instance through PrefixoDeTabela, so Up and Down both
        /// alter the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
                   .AddColumn("PrefixoNrDocumento").AsString(3)
                   .Nullable();
        }

        public override void Down()
        {
            Delete.Column("PrefixoNrDocumento")
                .FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}
