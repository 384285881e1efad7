/*
 * Adds a nullable ten-character string column, Operacao, to the Pagamento table in Up. Down drops
 * the column again, along with any values it held.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240229155645, "Criação do Campo [Operacao] na Tabela Pagamento")]
    public class _20240229155645_Criacao_Campo_Na_Tabela_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            Create
                .Column("Operacao")
                .OnTable(_nomeDaTabela)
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
