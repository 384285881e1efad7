/*
 * Adds the nullable boolean UtilizarContaContabilProvisoria column to TransferenciaEntreConta with
 * a default of false. The literal used for false depends on the engine, which is found through a
 * service resolved from the kernel.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181005131001L, "Criacao de Campo na Tabela TransferenciaEntreConta")]
    public class _20181005131001_Criacao_de_Campo_na_Tabela_TransferenciaEntreContas : Migration
    {
        public override void Up()
        {
            // The service is resolved inside Up, so it is looked up when the migration runs rather
            // than when the class is built.
            var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA the default is the raw SQL literal false. On other engines it is the integer
            // 0. The cast to object gives both branches of the conditional a common type.
            var _defaultValueForFalse = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("UtilizarContaContabilProvisoria")
                       .OnTable(_nomeDaTabela)
                       .AsBoolean()
                       .Nullable()
                       .WithDefaultValue(_defaultValueForFalse);
        }

        public override void Down()
        {
            // Down drops only the column. No engine check is needed.
            Delete.Column("UtilizarContaContabilProvisoria").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaEntreConta");

    }
}
