/*
 * Adds the nullable integer column MatrizId to the prefixed ContratosDeCartaoDeCredito table and
 * drops it on rollback.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190517093601, "Criação dos Campos [WsChaveAutorizacaoRawData,WsChaveAutorizacaoEncryptedData,WsCodigoDoLayout] na Tabela ContratosDeCartaoDeCredito")]
    public class _20190517093601_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : FluentMigrator.Migration
    {
        /// <summary>
        /// Shared by Up and Down so both target the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Nullable, so existing contracts hold null after Up.
            Create.Column("MatrizId")
                .OnTable(_nomeDaTabela)
                .AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("MatrizId").FromTable(_nomeDaTabela);
        }
    }
}
