/*
 * Adds the integer column NrTentativaProcessamento to the RetornoDeOrdemDePagamento table as
 * nullable with a default of 0, and drops it on rollback.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201103135101, "Criaçào do Campo [NrTentativaProcessamento] na Tabela RetornoDeOrdemDePagamento")]
    public class _20201103135101_Criacao_de_Campo_na_Tabela_RetornoDeOrdemDePagamento : FluentMigrator.Migration
    {
        /// <summary>
        /// The name comes from PrefixoDeTabela, so Up and Down both address the same physical
        /// table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");



        public override void Up()
        {

            // New rows that omit the column get 0, and the column still accepts an explicit NULL.
            Create.Column("NrTentativaProcessamento").OnTable(_nomeDaTabela).AsInt32().WithDefaultValue(0).Nullable();
           
        }

        public override void Down()
        {

            Delete.Column("NrTentativaProcessamento").FromTable(_nomeDaTabela);

        }

    }
}
