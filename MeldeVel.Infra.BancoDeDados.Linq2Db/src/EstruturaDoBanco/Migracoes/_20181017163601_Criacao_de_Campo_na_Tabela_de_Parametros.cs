/*
 * Adds the nullable boolean DefinirItemDeFormulario column to the Parametro table with a default
 * of false. The SQL literal for false is picked according to whether the connection is HANA.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181017163601L, "Criação de Campo [DefinirItemDeFormulario] na Tabela Parâmetros Gerais")]
    public class _20181017163601_Criacao_de_Campo_na_Tabela_de_Parametros : Migration
    {
        public override void Up()
        {
            // The connection-type service comes from the kernel at run time and is used only to
            // read EhHana.
            var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // For example, on SQL Server this gives 0, and on HANA it gives the raw text false.
            var _defaultValueForFalse = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("DefinirItemDeFormulario")
                       .OnTable(_nomeDaTabela)
                       .AsBoolean()
                       .Nullable()
                       .WithDefaultValue(_defaultValueForFalse);
        }

        public override void Down()
        {
            Delete.Column("DefinirItemDeFormulario").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// The base name given here is Parametro, even though the class name speaks of parameters.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

    }
}
