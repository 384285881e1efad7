/*
 * Adds eleven nullable columns to ConvenioAdministracaoDeCredito: one boolean, seven strings of up
 * to 300 characters, one date-time and two integers. Each column is added in its own Alter
 * expression against the prefixed table name.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230615114601, "Inclusão dos Campos De API na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230615114601_Inclusao_De_Campos_De_API_Na_Tabela_De_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = "ConvenioAdministracaoDeCredito".PrefixoDaCobranca();

        public override void Up()
        {
            // Every column here is nullable, so existing rows need no default. A reader of
            // HabilitaOnlineApi must handle three states: true, false and NULL.
            Alter.Table(_nomeDaTabela).AddColumn("HabilitaOnlineApi").AsBoolean().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("VersaoApi").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ChaveAutenticacao1Api").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ChaveAutenticacao2Api").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ChaveAutenticacao3Api").AsString(300).Nullable();
            // TokenApi shares the 300-character limit of the key and URL columns, so a longer
            // value will not fit.
            Alter.Table(_nomeDaTabela).AddColumn("TokenApi").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("UrlTokenApi").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("UrlProcessoApi").AsString(300).Nullable();
            // The date-time column is kept apart from TokenApi, so the two are written and read as
            // separate values.
            Alter.Table(_nomeDaTabela).AddColumn("ValidadeTokenApi").AsDateTime().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("TipoAmbienteApi").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("CertificadoApi").AsInt32().Nullable();
        }

        public override void Down()
        {
        }
    }
}
