/*
 * Adds a nullable Boolean column NaoImportarDetalheDeVenda to the prefixed ConsolidadorDeCartao
 * table, and Down drops it. Existing consolidator rows get null in the new column, so code that
 * reads it must handle null as well as true or false.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190607075701, "Criação de Campo [NaoImportarDetalheDeVenda] na Tabela  [ConsolidadorDeCartao] de Cartao de Credito")]
    public class _20190607075701_Criacao_de_Campo_na_Tabela_ConsolidadorDeCartao : Migration
    {
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            Create.Column("NaoImportarDetalheDeVenda").OnTable(_nomeDaTabelaConsolidadorDeCartao)
            .AsBoolean()
            .Nullable();
        }

        public override void Down()
        {
            Delete.Column("NaoImportarDetalheDeVenda").FromTable(_nomeDaTabelaConsolidadorDeCartao);
        }
    }
}
