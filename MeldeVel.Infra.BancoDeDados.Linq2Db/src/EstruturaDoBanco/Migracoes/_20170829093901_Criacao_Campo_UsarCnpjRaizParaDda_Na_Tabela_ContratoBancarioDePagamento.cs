/*
 * Adds a nullable boolean column UsarCnpjRaizNoDda to the prefixed ContratoDePagamento table. Its
 * false default is written in the form each engine accepts.
 */
using System;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using Ninject;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170829093901, "Criação do Campo [UsarCnpjRaizNoDda] na Tabela ContratoBancarioDePagamento")]    
    public class _20170829093901_Criacao_Campo_UsarCnpjRaizParaDda_Na_Tabela_ContratoBancarioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // The connection type is resolved from the kernel at run time because the default must
            // differ by engine: HANA gets the raw literal false and other engines get the number
            // 0.
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            object valorPadrao = tiposDeConexaoComBancoDeDados.EhHana ? FluentMigrator.RawSql.Insert("false") : (object)0;
            Create.Column("UsarCnpjRaizNoDda").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorPadrao);
        }

        public override void Down()
        {
            Delete.Column("UsarCnpjRaizNoDda").FromTable(_nomeDaTabela);
        }
    }
}
