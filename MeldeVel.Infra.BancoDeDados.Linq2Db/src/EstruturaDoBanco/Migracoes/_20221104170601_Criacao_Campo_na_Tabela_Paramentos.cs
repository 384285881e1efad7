/*
 * Adds a nullable boolean flag DefinirContaProvisorioTransferenciaEntreConta to the prefixed
 * Parametro table on upgrade, and drops it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221104170601L, "Criação do campo [DefinirContaProvisorioTransferenciaEntreConta] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20221104170601_Criacao_Campo_na_Tabela_Paramentos : Migration 
    {
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela("Parametro");
        
        public override void Up()
        {
            // The column is created without an existence check, so it must not be present yet when
            // Up runs.
            Create.Column("DefinirContaProvisorioTransferenciaEntreConta")
                .OnTable(_nomeDaTabelaParametro)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("DefinirContaProvisorioTransferenciaEntreConta")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
