/*
 * Adds the boolean column NaoGerarSegmentoJ52 to the prefixed ContratoDePagamento table with a
 * false default, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using Ninject;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201008112201, "Criação do Campo [NaoGerarSegmentoJ52] na Tabela ContratoDePagamento")]
    public class _20201008112201_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            var tiposDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA, false is sent as raw SQL. Other databases get the integer 0.
            var defaultValue = tiposDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            // This column is not marked nullable, so existing rows get their value from the
            // default.
            Create.Column("NaoGerarSegmentoJ52").OnTable(this._nomeDaTabela).AsBoolean().WithDefaultValue(defaultValue);
        }

        public override void Down()
        {
            Delete.Column("NaoGerarSegmentoJ52").FromTable(this._nomeDaTabela);
        }
    }
}
