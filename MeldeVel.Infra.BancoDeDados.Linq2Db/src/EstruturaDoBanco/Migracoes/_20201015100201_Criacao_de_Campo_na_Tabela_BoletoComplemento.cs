/*
 * Adds a nullable string column of up to 500 characters, named LinkUrlPix, to the prefixed
 * BoletoComplemento table, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201015100201, "Criação dos campos [LinkUrlPix] na tabela BoletoComplemento")]
    public class _20201015100201_Criacao_de_Campo_na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = "BoletoComplemento".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("LinkUrlPix").OnTable(this._nomeDaTabelaBoletoComplemento).AsString(500).Nullable();
        }

        public override void Down()
        {
            // Rolling back drops the column along with any stored links.
            Delete.Column("LinkUrlPix").FromTable(this._nomeDaTabelaBoletoComplemento);
        }
    }
}
