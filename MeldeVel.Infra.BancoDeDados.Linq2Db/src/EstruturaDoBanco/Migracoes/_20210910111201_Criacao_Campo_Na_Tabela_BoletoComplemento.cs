/*
 * Adds a nullable text column ProtocoloPagamentoOnline of up to 100 characters to
 * BoletoComplemento through Alter.Table, and Down drops it. Rows that already exist get null in
 * the new column.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210910111201,
    description: "Criação de campo [ProtocoloPagamentoOnline] na Tabela  [BoletoComplemento]")]
    public class _20210910111201_Criacao_Campo_Na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = PrefixoDeTabela("BoletoComplemento");
        public override void Up()
        {
            Alter.Table(_nomeDaTabelaBoletoComplemento).AddColumn("ProtocoloPagamentoOnline").AsString(100).Nullable();
        }
        public override void Down()
        {
            Delete.Column("ProtocoloPagamentoOnline").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
