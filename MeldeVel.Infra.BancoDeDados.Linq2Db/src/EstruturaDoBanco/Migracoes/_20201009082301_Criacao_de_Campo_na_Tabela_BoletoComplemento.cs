/*
 * Adds a nullable string column of up to 100 characters, named TxIdPix, to the prefixed
 * BoletoComplemento table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201009082301, "Criação do Campo [TxId] Na tabela BoletoComplemento")]
    public class _20201009082301_Criacao_de_Campo_na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = "BoletoComplemento".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("TxIdPix").OnTable(this._nomeDaTabelaBoletoComplemento).AsString(100).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column together with any values stored in it.
            Delete.Column("TxIdPix").FromTable(this._nomeDaTabelaBoletoComplemento);
        }
    }
}
