/*
 * Adds a nullable integer NumeroDoBoleto column to the prefixed
 * OcorrenciaDoRetornoDeOrdemDePagamento table and removes it on rollback. Because the column is
 * nullable, existing rows need no value when it appears.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170505162730, "Criação de Campos [NumeroDoBoleto] Nas Ocorrencias do Retorno da Ordem de Pagamento")]
    public class _20170505162730_Criacao_Campo_OcorrenciaDoRetornoDaOrdemPagamento : Migration
    {
        private readonly string _nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento = "OcorrenciaDoRetornoDeOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // The boleto number is stored as Int32. Values above 2,147,483,647, and values with
            // leading zeros or letters, cannot be kept as written.
            Create.Column("NumeroDoBoleto").OnTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NumeroDoBoleto").FromTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento);
        }
    }
}
