/*
 * Adds a nullable string column, Operacao, of up to ten characters to PagamentosDaOrdemDePagamento
 * in Up and drops it in Down.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240229155530, "Criação de Campo [Operacao] de PagamentosDaOrdemDePagamento")]
    public class _20240229155530_Criacao_Campo_PagamentosOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Alter.Table.AddColumn adds the column just as Create.Column would, and rows already
            // present hold null in it.
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("Operacao")
                .AsString(10)
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("Operacao")
                .FromTable(_nomeDaTabela);
        }
    }
}
