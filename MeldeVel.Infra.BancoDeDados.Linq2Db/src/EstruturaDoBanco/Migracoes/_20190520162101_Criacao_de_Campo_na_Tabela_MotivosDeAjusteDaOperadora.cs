/*
 * Adds two nullable string columns, ContaContabil up to 50 characters and ContaContabilNome up to
 * 100, to the prefixed MotivosDeAjusteDaOperadora table, and Down drops both.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190520162101,"Criação dos Campos [ContaContabil, ContaContabilNome] na Tabela MotivosDeAjusteDaOperadora")]
    public class _20190520162101_Criacao_de_Campo_na_Tabela_MotivosDeAjusteDaOperadora : FluentMigrator.Migration
    {
        /// <summary>
        /// Shared by Up and Down so both target the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MotivosDeAjusteDaOperadora");

        public override void Up()
        {
            // Nullable, so existing adjustment reasons need no account after Up.
            Create.Column("ContaContabil")
                .OnTable(_nomeDaTabela)
                .AsString(50).Nullable();
            Create.Column("ContaContabilNome")
                .OnTable(_nomeDaTabela)
                .AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContaContabil").FromTable(_nomeDaTabela);
            Delete.Column("ContaContabilNome").FromTable(_nomeDaTabela);
        }
    }
}
