/*
 * Adds a nullable boolean column AlterProjetoEDimensoesProcessamento to ExtratoConfiguracao, with
 * a default chosen per database engine, and drops the column on rollback.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using System;
using FluentMigrator;
using FluentMigrator.Builders.Create.Table;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200429101411, "Criacao de Campo [AlterProjetoEDimensoesProcessamento] na Tabela ExtratoConfiguracao")]
    public class _20200429101411_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao : Migration
    {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            // The connection type is resolved from the kernel at run time because the default
            // literal depends on which engine the migration is running against.
            var tipoDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // On HANA the default is emitted as the raw SQL literal false; on any other engine the
            // integer 0 is passed as the default value.
            var valorPadraoParaColuna = tipoDeConexaoComBancoDeDados.EhHana ? (object)FluentMigrator.RawSql.Insert("false") : 0;

            Create.
                Column("AlterProjetoEDimensoesProcessamento").
                OnTable(_nomeDaTabela).
                AsBoolean().
                Nullable().
                WithDefaultValue(valorPadraoParaColuna);
        }

        public override void Down()
        {
            Delete.Column("AlterProjetoEDimensoesProcessamento").FromTable(_nomeDaTabela);
        }
    }
}
