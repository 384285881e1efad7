/*
 * Adds three nullable string columns to the prefixed ContratosDeCartaoDeCredito table, two of up
 * to 300 characters and one of up to 50, and Down drops all three.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190401093601, "Criação dos Campos [WsChaveAutorizacaoRawData,WsChaveAutorizacaoEncryptedData,WsCodigoDoLayout] na Tabela ContratosDeCartaoDeCredito")]
    public class _20190401093601_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : FluentMigrator.Migration
    {
        /// <summary>
        /// Shared by Up and Down so both target the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Nullable, so rows already in the table need no value.
            Create.Column("WsChaveAutorizacaoRawData")
                .OnTable(_nomeDaTabela)
                .AsString(300).Nullable();
            Create.Column("WsChaveAutorizacaoEncryptedData")
                .OnTable(_nomeDaTabela)
                .AsString(300).Nullable();
            Create.Column("WsCodigoDoLayout")
                .OnTable(_nomeDaTabela)
                .AsString(50).Nullable();
        }

        /// <summary>
        /// Drops the columns one by one; each must exist or the rollback fails at that step.
        /// </summary>
        public override void Down()
        {
            Delete.Column("WsChaveAutorizacaoRawData").FromTable(_nomeDaTabela);
            Delete.Column("WsChaveAutorizacaoEncryptedData").FromTable(_nomeDaTabela);
            Delete.Column("WsCodigoDoLayout").FromTable(_nomeDaTabela);
        }
    }
}
