/*
 * Adds the nullable boolean column ContratoPadrao to the prefixed ContratoDePagamento table, with
 * a default written for the target database. Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170327142601, "Criação do Campo [ContratoPadrao] na tabela ContratoDePagamento")]
    public class _20170327142601_Criacao_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Resolved when Up runs, so the default depends on the database connection configured
            // at that moment.
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados =
                DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // HANA gets the raw literal false and other databases get the integer 0. The object
            // cast gives the conditional one common type.
            object defaultValueForNullable = tiposDeConexaoComBancoDeDados.EhHana ?
                RawSql.Insert("false") : (object)0;

            Create.Column("ContratoPadrao")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable()
                .WithDefaultValue(defaultValueForNullable);
        }

        public override void Down()
        {
            Delete.Column("ContratoPadrao").FromTable(_nomeDaTabela);
        }
    }
}
