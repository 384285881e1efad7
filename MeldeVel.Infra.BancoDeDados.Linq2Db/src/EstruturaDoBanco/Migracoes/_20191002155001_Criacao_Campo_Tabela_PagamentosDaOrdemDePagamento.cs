/*
 * Adds a nullable Unicode string column CnpjContribuinte of up to 20 characters to the prefixed
 * PagamentosDaOrdemDePagamento table; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191002155001, "Criação do Campo [CnpjContribuinte] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20191002155001_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // The 20-character limit matches the EditSize of the same-named Business One field on
            // OBOE, so a value that fits one fits the other.
            Create
                .Column("CnpjContribuinte")
                .OnTable(_nomeDaTabela)
                .AsString(20)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("CnpjContribuinte").FromTable(_nomeDaTabela);
        }
    }
}
