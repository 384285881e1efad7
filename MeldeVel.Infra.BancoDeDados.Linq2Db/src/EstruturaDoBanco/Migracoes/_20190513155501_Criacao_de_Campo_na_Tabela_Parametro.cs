/*
 * Adds the nullable boolean column PagamentoParcialDescontoPorInstrucao to the prefixed Parametro
 * table, with a false default written in the form each database accepts.
 */
using System;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190513155501, "Criação do Campo [PagamentoParcialDescontoPorInstrucao] na tabela Parametro")]
    public class _20190513155501_Criacao_de_Campo_na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // Resolved at run time to learn whether the connection is HANA.
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // HANA gets the literal false inserted verbatim through RawSql; other databases get
            // the number 0.
            var valorDefaultBooleanoNosBancos = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("PagamentoParcialDescontoPorInstrucao")
                .OnTable(_nomeDaTabela)
                .AsBoolean().Nullable().WithDefaultValue(valorDefaultBooleanoNosBancos);
        }

        public override void Down()
        {
            Delete.Column("PagamentoParcialDescontoPorInstrucao").FromTable(_nomeDaTabela);
        }
    }
}
