/*
 * Adds a nullable FavorecidoNome text column of up to 100 characters to
 * PagamentosDaOrdemDePagamento, and Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171220172730, "Creiação do Campo [FavorecidoNome] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20171220172730_Criacao_De_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // Create.Column names the table through OnTable, which here has the same effect as the
            // Alter.Table with AddColumn form used in the other migrations.
            Create.Column("FavorecidoNome")
                    .OnTable(_nomeDaTabela)
                    .AsString(100)
                    .Nullable();
        }
        public override void Down()
        {
            Delete.Column("FavorecidoNome").FromTable(_nomeDaTabela);
        }
    }
}
