/*
 * Adds a nullable boolean AgrupaBaixaTipoPag column to the contract-of-payment table, with a
 * default of false written in the form the current database type accepts, and removes it on
 * rollback.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160714101835L, "Criação de Campos[AgrupaBaixaTipoPag] no Contrato de Pagamento")]
    public class _20160714101835_Criacao_Campo_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {

            // Up resolves the connection type through DefaultKernelBaseForDb, so that kernel must
            // be able to supply ITiposDeConexaoComBancoDeDados before this migration runs.
            var tipo = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA the default goes out unquoted as the literal false through RawSql.Insert; on
            // other databases the boxed integer 0 is used.
            var valorPadrao = tipo.EhHana ? RawSql.Insert("false") : (object)0;

            Alter.Table(_nomeDaTabelaDeContratoDePagamento)
                   .AddColumn("AgrupaBaixaTipoPag").AsBoolean()
                   .Nullable().WithDefaultValue(valorPadrao);
        }

        public override void Down()
        {
            Delete.Column("AgrupaBaixaTipoPag")
                .FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}
