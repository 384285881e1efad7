/*
 * Adds a nullable string column, Operacao, limited to ten characters, to TransferenciaEntreConta
 * in Up. Down drops it.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240229171501, "Criação de Campo [Operacao] na Tabela TransferenciaEntreConta")]
    public class _20240229171501_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("Operacao")
                .AsString(10)
                .Nullable();
        }

        /// <summary>
        /// Dropping the column discards every value stored in it, so running Up again later starts
        /// with nulls.
        /// </summary>
        public override void Down()
        {
            Delete
                .Column("Operacao")
                .FromTable(_nomeDaTabela);
        }
    }
}
