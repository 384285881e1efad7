/*
 * Adds a nullable UtilizacaoCodigo integer to the renegotiation parameter table, and Down drops
 * it. Its version number is higher than those of the table's creation and the earlier column
 * additions, so the runner applies it after them.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20191004112247, "Criação campo [UtilizacaoCodigo] na tabela de [RenegociacaoParametro]")]
    public class _20191004112247_Criacao_Campo_Na_Tabela_De_Renegociacao_Parametro : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParametro");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("UtilizacaoCodigo").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("UtilizacaoCodigo").FromTable(_nomeDaTabela);
        }
    }
}
