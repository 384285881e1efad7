/*
 * Adds the nullable boolean column RestringirFilial to the prefixed ContratoDePagamento table,
 * with a default chosen by database type. Down deletes the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180618105046, "Criação do Campo [RestringirFilial] na Tabela ContratoDePagamento")]
    public class _20180618105046_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // The connection type is resolved inside Up, so the default literal follows the
            // database actually being migrated: false as raw SQL on HANA, and 0 on other engines.
            var tipoDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            var valorDefault = tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create
                .Column("RestringirFilial").OnTable(_nomeDaTabela).AsBoolean().Nullable()
                .WithDefaultValue(valorDefault);
        }

        public override void Down()
        {
            Delete
                .Column("RestringirFilial")
                .FromTable(_nomeDaTabela);
        }
    }
}
