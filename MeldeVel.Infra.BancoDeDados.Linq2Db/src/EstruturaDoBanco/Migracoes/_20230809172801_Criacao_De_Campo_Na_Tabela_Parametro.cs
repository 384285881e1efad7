/*
 * Adds two nullable columns to the prefixed Parametro table, the boolean
 * SugerirHistoricoBaixaManual and the 450-character string TemplateBaixaManualObservacaoDiario,
 * and removes both on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230809172801, "Criação do campo [SugerirHistoricoBaixaManual] e [TemplateBaixaManualObservacaoDiario] na Tabela [Parametro] ")]
    public class _20230809172801_Criacao_De_Campo_Na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // Both columns are nullable, so existing Parametro rows get NULL without a default.
            Create.Column("SugerirHistoricoBaixaManual")
                .OnTable(_nomeDaTabelaParametro)
                .AsBoolean()
                .Nullable()
                ;
                
            Create.Column("TemplateBaixaManualObservacaoDiario")
                .OnTable(_nomeDaTabelaParametro)
                .AsString(450)
                .Nullable()
                ;
        }

        public override void Down()
        {
            // Down drops each column with its own statement, and dropping them discards any stored
            // flags and templates.
            Delete.Column("SugerirHistoricoBaixaManual")
                  .FromTable(_nomeDaTabelaParametro)
                  ;
            Delete.Column("TemplateBaixaManualObservacaoDiario")
                  .FromTable(_nomeDaTabelaParametro)
                  ;
        }
    }
}
