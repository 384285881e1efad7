/*
 * Adds four nullable web-service columns to ContratosDeCartaoDeCredito: a user and a password of
 * up to 50 characters, and a URL and an authorization key of up to 200. Down drops the same four.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170830084630, "Criação de Campos [WsUsuario,WsSenha,WsUrl,WsAutenticacaoKey] na tabela ContratosDeCartaoDeCredito")]
    public class _20170830084630_Criacao_Campo_Na_Tabela_ContratosDeCartaoDeCredito 
        : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");
        
        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("WsUsuario").AsString(50).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("WsSenha").AsString(50).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("WsUrl").AsString(200).Nullable();
            // Down deletes this column under the same name WsChaveDeAutorizacao, so keep the Up
            // and Down lists in step when adding or renaming columns.
            Alter.Table(_nomeDaTabela).AddColumn("WsChaveDeAutorizacao").AsString(200).Nullable();            
        }

        public override void Down()
        {
            Delete.Column("WsUsuario").FromTable(_nomeDaTabela);
            Delete.Column("WsSenha").FromTable(_nomeDaTabela);
            Delete.Column("WsUrl").FromTable(_nomeDaTabela);
            Delete.Column("WsChaveDeAutorizacao").FromTable(_nomeDaTabela);
        }
    }
}
