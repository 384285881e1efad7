/*
 * Adds a nullable boolean column to the prefixed ContratoDePagamento table. Its default literal
 * depends on the database type found when Up runs. Down removes the column again.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180615154201, "Criacao de Campo [NaoVincularDdaQuandoEncontrarMaisDeUmaParcela] na Tabela ContratoDePagamento")]
    public class _20180615154201_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tipoDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA the default is the raw text false, written into the DDL unquoted; on other
            // engines it is the integer 0. The (object) cast gives both branches of the
            // conditional a common type, since RawSql and int have none.
            var valorDefault = tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create
                .Column("NaoVincularDdaQuandoEncontrarMaisDeUmaParcela").OnTable(_nomeDaTabela).AsBoolean().Nullable()
                    .WithDefaultValue(valorDefault);
        }

        public override void Down()
        {
            Delete
                .Column("NaoVincularDdaQuandoEncontrarMaisDeUmaParcela")
                    .FromTable(_nomeDaTabela);
        }
    }
}
