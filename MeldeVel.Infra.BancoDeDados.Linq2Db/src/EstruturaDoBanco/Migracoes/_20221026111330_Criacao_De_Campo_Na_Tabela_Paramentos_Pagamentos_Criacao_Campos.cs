/*
 * Adds two nullable boolean flags, PagarContratoPadraoFilial and PagarDataVencimentoParcela, to
 * the prefixed Parametro table, and drops both on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221026111330L, "Criação de campos [PagarContratoPadraoFilial, PagarDataVencimentoParcela] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20221026111330_Criacao_De_Campo_Na_Tabela_Paramentos_Pagamentos_Criacao_Campos : Migration
    {
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // Each column is created only when the schema does not already have it. This lets Up
            // run against a database where either flag was added earlier without hitting a
            // duplicate column.
            if (!Schema.Table(_nomeDaTabelaParametro).Column("PagarContratoPadraoFilial").Exists())
            {
                Create
                    .Column("PagarContratoPadraoFilial")
                    .OnTable(_nomeDaTabelaParametro)
                    .AsBoolean()
                    .Nullable();
            }

            if (!Schema.Table(_nomeDaTabelaParametro).Column("PagarDataVencimentoParcela").Exists())
            {
                Create
                    .Column("PagarDataVencimentoParcela")
                    .OnTable(_nomeDaTabelaParametro)
                    .AsBoolean()
                    .Nullable();
            }
        }

        /// <summary>
        /// Unlike Up, Down checks nothing: it drops both columns whether or not Up created them.
        /// </summary>
        public override void Down()
        {
            Delete.Column("PagarContratoPadraoFilial").FromTable(_nomeDaTabelaParametro);
            Delete.Column("PagarDataVencimentoParcela").FromTable(_nomeDaTabelaParametro);
        }
    }
}
