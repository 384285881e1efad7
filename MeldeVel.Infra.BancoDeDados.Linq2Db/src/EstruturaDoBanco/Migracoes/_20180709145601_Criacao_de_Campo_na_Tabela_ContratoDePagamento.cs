/*
 * Adds the nullable boolean column NaoBloquearCodigoBarrasSemValor to the prefixed
 * ContratoDePagamento table. The default is chosen by database type when Up runs. Down deletes the
 * column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180709145601, "Criação do Campo [NaoBloquearCodigoBarrasSemValor] na Tabela ContratoDePagamento")]
    public class _20180709145601_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tipoDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // EhHana picks the raw false literal for HANA and the number 0 for other engines. The
            // (object) cast is needed so the conditional compiles with two unrelated branch types.
            var valorDefault = tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create
                .Column("NaoBloquearCodigoBarrasSemValor").OnTable(_nomeDaTabela).AsBoolean().Nullable()
                .WithDefaultValue(valorDefault);
        }

        public override void Down()
        {
            Delete
                .Column("NaoBloquearCodigoBarrasSemValor")
                .FromTable(_nomeDaTabela);
        }
    }
}
