/*
 * Adds the nullable boolean column ValidarCnpjDaEmpresaVinculoAutomaticoDda to the prefixed
 * ContratoDePagamento table with a default of false, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using Ninject;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201007112901, "Criação do Campo [ValidarCnpjDaEmpresaVinculoAutomaticoDda] na Tabela ContratoDePagamento")]
    public class _20201007112901_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // Resolves the connection type from the kernel because the default is written
            // differently per database. On HANA the literal false is emitted as raw SQL, and on
            // other databases the integer 0 is used.
            var tiposDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            var defaultValue = tiposDeConexao.EhHana ? RawSql.Insert("false") : (object)0;
            
            Create.Column("ValidarCnpjDaEmpresaVinculoAutomaticoDda").OnTable(this._nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(defaultValue);
        }

        public override void Down()
        {
            Delete.Column("ValidarCnpjDaEmpresaVinculoAutomaticoDda").FromTable(this._nomeDaTabela);
        }
    }
}
