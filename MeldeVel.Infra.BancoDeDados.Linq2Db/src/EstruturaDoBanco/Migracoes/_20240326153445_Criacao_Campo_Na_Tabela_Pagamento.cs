/*
 * Adds a nullable twenty-character string column, NumeroDaFatura, to the Pagamento table in Up,
 * and Down drops it again.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240326153445, "Criação do Campo [NumeroDaFatura] na Tabela Pagamento")]
    public class _20240326153445_Criacao_Campo_Na_Tabela_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            Create
                .Column("NumeroDaFatura")
                .OnTable(_nomeDaTabela)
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
