/*
 * Adds a nullable one-character ContaDigito column to the table PrefixoDeTabela names for
 * "ContratoDePagamento" and drops it again, values included, on rollback. Up and Down share that
 * table name through one readonly field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160704141301, "Novo campo [dígito] conta no contrato de pagamento")]
    public class _20160704141301_Criacao_campos_pagamentosDaOrdemDePagamento : Migration
    {
        readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Down()
        {
            Delete.Column("ContaDigito").FromTable(_nomeDaTabelaDeContratoDePagamento);
        }

        public override void Up()
        {

            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
             .AddColumn("ContaDigito").AsString(1).Nullable();
        }
    }
}
