/*
 * Adds the nullable DateTime column DataPagamento to the prefixed Pagamento table and removes it
 * on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230720122000, "Criação Coluna DataPagamento")]
    public class _20230720122000_Criacao_Coluna_Data_Pagamento : Migration
    {

        /// <summary>
        /// Holds the Pagamento table name.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            // Nullable, so existing payment rows keep NULL here.
            Create.Column("DataPagamento")
                .OnTable(_nomeDaTabelaParametro)
                .AsDateTime()
                .Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("DataPagamento")
                 .FromTable(_nomeDaTabelaParametro)
                 ;
        }
        
    }
}
