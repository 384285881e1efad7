/*
 * Adds the nullable boolean column ValidarInscricaoTitularNoBanco to ContratoDePagamento, with a
 * false default written for the connection type, and drops the column in Down.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180905133801, "Criação do Campo [ValidarInscricaoTitularNoBanco] na Tabela ContratoDePagamento")]
    public class _20180905133801_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // When EhHana is true the default is the raw SQL keyword false; otherwise it is the
            // number 0. This keeps the default expression valid for the database that receives the
            // DDL.
            var valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("ValidarInscricaoTitularNoBanco").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorPadraoDoCampo);
        }

        public override void Down()
        {
            Delete.Column("ValidarInscricaoTitularNoBanco").FromTable(_nomeDaTabela);
        }
    }
}
