/*
 * Adds a nullable CodigoDoLayoutDeDda text column of up to 200 characters to the
 * contract-of-payment table. Down drops it, which discards any values stored in it.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160719170915L, "Criação do Campo[CodigoDoLayoutDeDda] no Contrato de Pagamento")]
    public class _20160719170915_Criacao_Campo_ContratoDePagamento : Migration
    {
        /// <summary>
        /// This uses the same PrefixoDeTabela("ContratoDePagamento") call as the other contract
        /// migrations, so all of them alter one table.
        /// </summary>
        private readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
                   .AddColumn("CodigoDoLayoutDeDda").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoDoLayoutDeDda")
                .FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}
