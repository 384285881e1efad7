/*
 * Adds the boolean column ConcatenarCodigoLancamentoHistorico to ExtratoConfiguracao, with a
 * default of false on HANA and 0 elsewhere. Down drops the column.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 30/09/2022 - Criação do Campo [ConcatenarCodigoLancamentoHistorico] na tabela ExtratoConfiguracao
    /// </summary>
    [Migration(20220930145423, "Criação do Campo [PermitirImportarArquivosComMesmoNome] na tabela ExtratoConfiguracao")]
    public class _20220930145423_Criacao_Campo_Concatenar_Codigo_Lancamento_Historico_Na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            // Only the EhHana flag of the resolved service is read.
            var conexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // false goes through RawSql.Insert so that HANA receives it as an unquoted literal; 0
            // serves every other database.
            object padrao = (conexaoComBancoDeDados.EhHana) ? RawSql.Insert("false") : 0;

            // There is no Nullable() here, so FluentMigrator creates a NOT NULL column. The
            // default fills the configuration rows that already exist, which is what allows the
            // column to be added.
            Create.Column("ConcatenarCodigoLancamentoHistorico")
                  .OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(padrao);
        }

        public override void Down()
        {
            Delete.Column("ConcatenarCodigoLancamentoHistorico").FromTable(_nomeDaTabela);
        }
    }
}
