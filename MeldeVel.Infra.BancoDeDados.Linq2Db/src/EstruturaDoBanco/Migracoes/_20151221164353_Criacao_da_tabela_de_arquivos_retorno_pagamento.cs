/*
 * Adds a table recording payment-return files, with one row per file holding the code of the
 * return it belongs to and a creation date; Down drops the table again.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using FluentMigrator;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

    [Migration(20151221164353)]
    public class _20151221164353_Criacao_da_tabela_de_arquivos_retorno_pagamento : Migration
    {
        private static readonly string ArquivoRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ArquivoDeRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Codigo has no Identity, unlike the return tables created by the earlier migration,
            // so every insert must supply its own key.
            Create.Table(ArquivoRetornoDeOrdemDePagamento)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + ArquivoRetornoDeOrdemDePagamento + "_Codigo")
                .WithColumn("CodigoDoRetornoDePagamento").AsInt32()
                .WithColumn("DataDeCriacao").AsDateTime()
                .WithColumn("NomeDoArquivo").AsByte();
        }

        public override void Down()
        {
            Delete.Table(ArquivoRetornoDeOrdemDePagamento);
        }
    }
}
