/*
 * Adds a nullable boolean IgnorarAvisoDeOrcamentoDoSap to ParametrosGerais only if that column is
 * not already present, and drops it in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240404092659, "Criação de campo [IgnorarAvisoDeOrcamentoDoSap] na tabela Parâmetros Gerais")]
    public class _20240404092659_Criacao_Campo_Tabela_ParametrosGerais : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ParametrosGerais");

        public override void Up()
        {
            // The Exists check reads the live database schema. Up therefore succeeds even where
            // the column already exists, instead of failing on a duplicate column.
            if (!Schema.Table(_nomeDaTabela).Column("IgnorarAvisoDeOrcamentoDoSap").Exists())
                Create.Column("IgnorarAvisoDeOrcamentoDoSap").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("IgnorarAvisoDeOrcamentoDoSap").FromTable(_nomeDaTabela);
        }
    }
}
