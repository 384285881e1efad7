/*
 * Adds a nullable string column, NumeroDaFatura, of up to twenty characters to
 * PagamentosDaOrdemDePagamento in Up and drops it in Down.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240326153030, "Criação de Campo [NumeroDaFatura] de PagamentosDaOrdemDePagamento")]
    public class _20240326153030_Criacao_Campo_PagamentosOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Because the column is nullable, rows already present simply hold null and no default
            // is needed.
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("NumeroDaFatura")
                .AsString(20)
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("NumeroDaFatura")
                .FromTable(_nomeDaTabela);
        }
    }
}
