/*
 * Adds the nullable boolean column CreditoEmContaRealtime to the prefixed ContratoDePagamento
 * table. Its default depends on the database type. Down deletes the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180821154612, "Criação do Campo [CreditoEmContaRealtime] na Tabela ContratoDePagamento")]
    public class _20180821154612_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        
        public override void Up()
        {
            var tipoDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // HANA receives false as raw SQL text, while other engines get the integer 0. Casting
            // 0 to object lets the conditional return either kind.
            var valorDefault = tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create
                .Column("CreditoEmContaRealtime").OnTable(_nomeDaTabela).AsBoolean().Nullable()
                .WithDefaultValue(valorDefault);
        }

        public override void Down()
        {
            Delete
                .Column("CreditoEmContaRealtime")
                .FromTable(_nomeDaTabela);
        }
    }
}
