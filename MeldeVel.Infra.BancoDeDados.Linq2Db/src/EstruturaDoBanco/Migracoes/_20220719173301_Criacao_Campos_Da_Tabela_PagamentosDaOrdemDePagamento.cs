/*
 * Adds a nullable Unicode string column NossoNumeroBanco, 15 characters long, to
 * PagamentosDaOrdemDePagamento. Down drops it.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 19/07/2022 - Criação de Campos [NossoNumeroBanco] na tabela PagamentosDaOrdemDePagamento
    /// </summary>
    [Migration(20220719173301, "Criação de Campos [NossoNumeroBanco] na tabela PagamentosDaOrdemDePagamento")]
    public class _20220719173301_Criacao_Campos_Da_Tabela_PagamentosDaOrdemDePagamento : Migration
    {

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Alter.Table(...).AddColumn adds a column just as Create.Column does in the other
            // migrations. Migration 20220926140424 widens this length of 15 to 20, and it runs
            // later because its version number is higher.
            Alter.Table(_nomeDaTabela).AddColumn("NossoNumeroBanco").AsString(15).Nullable();
        }

        public override void Down()
        {
            Delete.Column("NossoNumeroBanco").FromTable(_nomeDaTabela);
        }

    }
}
