/*
 * Adds a nullable boolean column AjustarDpiNoPdf to the prefixed ParametrosGerais table when
 * migrating up, and drops it when migrating down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240131113725, "Criação de campo [AjustarDpiNoPdf] na tabela Parâmetros Gerais")]
    public class _20240131113725_Criacao_Campo_Tabela_ParametrosGerais : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("ParametrosGerais");

        public override void Up()
        {
            // Nullable so the column can be added to a table that already has rows without a
            // default; those rows hold null until set.
            Create.Column("AjustarDpiNoPdf").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("AjustarDpiNoPdf").FromTable(_nomeDaTabela);
        }
    }
}
