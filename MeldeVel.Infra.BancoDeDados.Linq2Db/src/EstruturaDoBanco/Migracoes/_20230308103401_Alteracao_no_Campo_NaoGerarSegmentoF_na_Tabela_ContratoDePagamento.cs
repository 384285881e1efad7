/*
 * Adds a second boolean column, GerarSegmentoF, to the prefixed ContratoDePagamento table with a
 * false default chosen per database type, and drops it again on rollback.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230308103401, "Alteração do Campo [NaoGerarSegmentoF] na Tabela ContratoDePagamento alterado para [GerarSegmentoF] e definido com false como padrão")]
    public class _20230308103401_Alteracao_no_Campo_NaoGerarSegmentoF_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // This is the same default rule as the NaoGerarSegmentoF column: raw false for HANA,
            // and 0 for any other connection type.
            var padrao = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Alter.Table(this._nomeDaTabela).AddColumn("GerarSegmentoF").AsBoolean().WithDefaultValue(padrao);
        }

        public override void Down()
        {
            // Only GerarSegmentoF is removed here; NaoGerarSegmentoF is handled by its own
            // migrations.
            Delete.Column("GerarSegmentoF").FromTable(this._nomeDaTabela);
        }
    }
}
