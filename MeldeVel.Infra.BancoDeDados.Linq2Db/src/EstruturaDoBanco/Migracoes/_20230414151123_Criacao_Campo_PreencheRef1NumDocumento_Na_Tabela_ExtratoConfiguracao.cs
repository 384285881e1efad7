/*
 * Adds a boolean column PreencheRef1NumDocumento, defaulting to false, to the prefixed
 * ExtratoConfiguracao table. Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230414151123, "Criação do Campo [PreencheRef1NumDocumento] na tabela ExtratoConfiguracao")]
    public class _20230414151123_Criacao_Campo_PreencheRef1NumDocumento_Na_Tabela_ExtratoConfiguracao : Migration
    {
        /// <summary>
        /// Computed once when the migration instance is built, so Up and Down target the same table
        /// name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            ITiposDeConexaoComBancoDeDados tiposDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // RawSql.Insert stops FluentMigrator from quoting the text, so HANA gets the bare
            // literal false. Every other engine gets the number 0.
            object valorDefaut = tiposDeConexao.EhHana ? RawSql.Insert("false") : 0;
            Create.Column("PreencheRef1NumDocumento").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorDefaut);
        }

        public override void Down() => Delete.Column("PreencheRef1NumDocumento").FromTable(_nomeDaTabela);
    }
}
