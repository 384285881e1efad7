/*
 * Adds a nullable DataCriacaoPagamento column to the prefixed BoletoComplemento table on upgrade,
 * and drops it on rollback.
 */
using System;
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221020123223L,
        "Criação de campo [DataCriacaoPagamento] na Tabela  [BoletoComplemento]")]
    public class _20221020123223_Criacao_Campo_Na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = PrefixoDeTabela("BoletoComplemento");

        public override void Up()
        {
            // The column is a string of up to 100 characters, not a date type, so any date it
            // holds is kept as text. Nullable lets the column be added to a table that already has
            // rows.
            Alter.Table(_nomeDaTabelaBoletoComplemento)
                .AddColumn("DataCriacaoPagamento")
                .AsString(100)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("DataCriacaoPagamento")
                .FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
