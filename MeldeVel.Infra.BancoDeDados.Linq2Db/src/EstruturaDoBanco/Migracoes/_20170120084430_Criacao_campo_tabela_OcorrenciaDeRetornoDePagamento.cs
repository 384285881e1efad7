/*
 * Adds the AutenticacaoDoPagamento column to the prefixed payment-order return occurrence table on
 * Up and removes it on Down. Both steps use the same prefixed table name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170120084430, "Criação do Campo [AutenticacaoDoPagamento] na tabela OcorrenciaDoRetornoDeOrdemDePagamento ")]
    public class _20170120084430_Criacao_campo_tabela_OcorrenciaDeRetornoDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDeOcorrenciaDoRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // The column is nullable, so existing rows can receive it without a default value.
            // Each one simply holds null until a value is written.
            Create.Column("AutenticacaoDoPagamento")
                .OnTable(_nomeDaTabelaDeOcorrenciaDoRetornoDeOrdemDePagamento)
                .AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("AutenticacaoDoPagamento").FromTable(_nomeDaTabelaDeOcorrenciaDoRetornoDeOrdemDePagamento);
        }
    }
}
