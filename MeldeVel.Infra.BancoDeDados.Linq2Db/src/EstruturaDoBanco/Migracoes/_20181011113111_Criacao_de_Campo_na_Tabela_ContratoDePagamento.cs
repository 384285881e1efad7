/*
 * Adds the nullable boolean ProcessarBaixaIndividualRetorno column to ContratoDePagamento with a
 * default of false. The false literal is chosen per engine.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181011113111L, "Criação de Campo na Tabela ContratoDePagamento")]
    public class _20181011113111_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // If EhHana is true, RawSql.Insert("false") is written into the DDL unquoted. If it is
            // false, the boxed integer 0 is used as the default.
            var _defaultValueForFalse = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            // Because the column is nullable, existing rows may stay NULL even with the default
            // present.
            Create.Column("ProcessarBaixaIndividualRetorno")
                      .OnTable(_nomeDaTabela)
                      .AsBoolean()
                      .Nullable()
                      .WithDefaultValue(_defaultValueForFalse);
        }

        public override void Down()
        {
            Delete.Column("ProcessarBaixaIndividualRetorno").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// This is the same table that the CodigoDoCompromisso migration changes.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

    }
}
