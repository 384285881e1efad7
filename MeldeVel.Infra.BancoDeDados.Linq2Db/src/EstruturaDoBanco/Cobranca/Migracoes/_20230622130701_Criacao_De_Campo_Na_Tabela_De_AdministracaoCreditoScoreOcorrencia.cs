/*
 * Adds a required ScoreCodigo integer column to the occurrence table on upgrade and removes it on
 * rollback. It finds the table by the base name used at creation, so it must run after that
 * migration and before the rename.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230622130701, "Criação do Campo [ScoreCodigo] tabela IV_IB_AdministracaoCreditoScoreOcorrencia")]
    public class _20230622130701_Criacao_De_Campo_Na_Tabela_De_AdministracaoCreditoScoreOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("IV_IB_AdministracaoCreditoScoreOcorrencia");

        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("ScoreCodigo").AsInt32().NotNullable();
        }

        public override void Down()
        {
            // Rollback removes only this column and leaves the table as the creation migration
            // made it.
            Delete
                .Column("ScoreCodigo")
                .FromTable(_nomeDaTabela);
        }
    }
}
