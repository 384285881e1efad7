/*
 * Drops four columns from the table that PrefixoDaCobranca names for AdministracaoDeCredito, at
 * version 20230606160023. The runner applies migrations in ascending version order, so this runs
 * before 20230606160024, which adds AdminCreditoStatus to the same table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160023, "Exclusão de Campos na Tabela AdministracaoDeCredito")]
    public class _20230606160023_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        /// <summary>
        /// Computed once in the field initializer, before Up runs, and shared by all four drops.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Each Delete.Column queues its own drop, and the drops run in the order written; any
            // data held in these columns is lost.
            Delete.Column("DataRecibo").FromTable(_nomeDaTabela);
            Delete.Column("Detalhes").FromTable(_nomeDaTabela);
            Delete.Column("Moeda").FromTable(_nomeDaTabela);
            Delete.Column("StatusId").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
