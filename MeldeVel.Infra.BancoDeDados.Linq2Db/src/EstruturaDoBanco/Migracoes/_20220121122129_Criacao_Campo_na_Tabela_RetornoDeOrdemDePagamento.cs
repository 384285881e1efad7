/*
 * Adds a nullable ANSI string column HashArquivo, up to 100 characters, to the
 * RetornoDeOrdemDePagamento table, and Down drops it. No default is set, so existing rows hold
 * null in the new column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220121122129, "Criação do Campo [HashArquivo] na tabela RetornoDeOrdemDePagamento")]
    public class _20220121122129_Criacao_Campo_na_Tabela_RetornoDeOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");

        public override void Up()
            => this.Create.Column("HashArquivo")
                    .OnTable(_nomeDaTabela)
                    .AsAnsiString(100)
                    .Nullable();


        public override void Down()
            => this.Delete.Column("HashArquivo")
                    .FromTable(_nomeDaTabela);
    }
}
