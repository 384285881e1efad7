/*
 * Adds a nullable integer column LancamentoAgrupadoId to the prefixed Pagamento table, the same
 * column name that migration 20230727122200 gives the return occurrence table. Rollback drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230727123000, "Criação Coluna LancamentoAgrupadoId no Pagamento")]
    public class _20230727123000_Criacao_Coluna_No_Pagamento : Migration
    {

        /// <summary>
        /// Holds the Pagamento table name.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            Create.Column("LancamentoAgrupadoId")
                .OnTable(_nomeDaTabelaParametro)
                .AsInt32()
                .Nullable()
                ;
        }

        public override void Down()
        {
            // Dropping the column discards the stored ids.
            Delete.Column("LancamentoAgrupadoId")
                 .FromTable(_nomeDaTabelaParametro)
                 ;
        }
        
    }
}
