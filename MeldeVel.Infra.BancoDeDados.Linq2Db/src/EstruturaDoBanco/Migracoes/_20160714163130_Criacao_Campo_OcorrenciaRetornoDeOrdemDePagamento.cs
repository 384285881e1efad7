/*
 * Adds a nullable integer FormaDePagamento column, with a default of 0, to the table of return
 * occurrences for payment orders, and drops that column on rollback.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160714163130L, "Criação do Campo[FormaDePagamento] Nas Ocorrencias de Retorno da Ordem de Pagamento")]
    public class _20160714163130_Criacao_Campo_OcorrenciaRetornoDeOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // The column stays nullable, so 0 is what the database supplies when an insert leaves
            // the column out, not a guarantee that no row holds null.
            Alter.Table(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento)
                   .AddColumn("FormaDePagamento").AsInt32().Nullable()
                   .WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Column("FormaDePagamento")
                .FromTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento);
        }
    }
}
