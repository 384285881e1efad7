/*
 * Adds a boolean NaoGerarSegmentoF column to the prefixed ContratoDePagamento table with a false
 * default; the migration numbered 20230308111401 drops it again.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230307131501, "Implementação do Campo [NaoGerarSegmentoF] na Tabela ContratoDePagamento")]
    public class _20230307131501_Alteracao_Da_Tabela_E_Criacao_do_Campo_NaoGerarSegmentoF_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA the default goes in as the raw, unquoted literal false; on other databases
            // it is the number 0, which a boolean column stores as false.
            var padrao = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("NaoGerarSegmentoF").OnTable(this._nomeDaTabela).AsBoolean().WithDefaultValue(padrao);
        }

        public override void Down()
        {
        }
    }
}
