/*
 * Adds a nullable integer ChaveBoleto column to PagamentosDaOrdemDePagamento; Down deletes it.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending version order, so this one runs after
    /// 20160609101704, which removes two columns from the same table.
    /// </summary>
    [Migration(20160609135105, "Novo campo ChaveBoleto na tabela PagamentosDaOrdemDePagamento")]
    public class _20160609135105_Criacao_campo_situacao_ChaveBoleto_na_tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");


        public override void Down()
        {
            Delete.Column("ChaveBoleto").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        }

        public override void Up()
        {
            Alter.Table(_nomeDaTabelaDePagamentoDaOrdemDePagamento)
                .AddColumn("ChaveBoleto").AsInt32().Nullable();
        }
    }
}
