/*
 * Adds a nullable NomeDoTerceiro string column of up to 100 characters to the prefixed
 * PagamentosDaOrdemDePagamento table; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190902092001, "Criação do Campo [NomeDoTerceiro] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20190902092001_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // AsString maps to a Unicode string type, unlike AsAnsiString in other migrations.
            // Existing rows receive null.
            Create
                .Column("NomeDoTerceiro")
                .OnTable(_nomeDaTabela)
                .AsString(100)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("NomeDoTerceiro").FromTable(_nomeDaTabela);
        }
    }
}
