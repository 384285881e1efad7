/*
 * Adds a nullable AgenciaDigito string column of up to five characters to ContratoDePagamento;
 * Down deletes it again, discarding any values stored in it.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160530232601, "Novo campo [dígito] agencia no contrato de pagamento")]
    public class _20160530232601_Criacao_campo_digito_agencia_na_tabela_contrato_pagamento: Migration
    {
        private readonly string _nomeDaTabelaDeContratoDePagamento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Down()
        {
            Delete.Column("AgenciaDigito").FromTable(_nomeDaTabelaDeContratoDePagamento);
        }

        public override void Up()
        {
            // The column is nullable, so existing rows receive null and no default value is
            // needed.
            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
                .AddColumn("AgenciaDigito").AsString(5).Nullable();
        }
    }
}
