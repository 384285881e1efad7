/*
 * Changes NumeroParcelaNotificacao in BoletoComplemento from an integer to nullable text of up to
 * 20 characters. Down turns it back into a nullable Int32.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210920110520,
    description: "Alteração do Campo [NumeroParcelaNotificacao] de int para string da tabela MovimentosDeCartao")]
    public class _20210920110520_Alteracao_Campos_Da_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("BoletoComplemento");
        public override void Up()
        {
            Alter.Column("NumeroParcelaNotificacao").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {
            // Reverting needs every stored value to be numeric text, such as "3", for the database
            // to convert it to an integer.
            Alter.Column("NumeroParcelaNotificacao").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }
    }
}
