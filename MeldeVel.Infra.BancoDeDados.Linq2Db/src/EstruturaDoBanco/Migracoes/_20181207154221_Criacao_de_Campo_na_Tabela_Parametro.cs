/*
 * Adds a nullable boolean PermitirCnpjCpfTerceiro column to the parameter table with a
 * database-specific default, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181207154221,
        description: "Criação do Campo [PermitirCnpjCpfTerceiro] na tabela Parametro"
    )]
    public class _20181207154221_Criacao_de_Campo_na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // This is resolved at run time to learn which database is the target.
            var tiposDeConexao = DefaultKernelBaseForDb.Resolve<MeldeVel.Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);

            // HANA gets the raw literal false and other databases get 0, so rows inserted without
            // this column get false.
            var valorDefault = tiposDeConexao.EhHana ? RawSql.Insert("false") : (object) 0;

            Create.Column("PermitirCnpjCpfTerceiro").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorDefault);
        }
        public override void Down()
        {
            Delete.Column("PermitirCnpjCpfTerceiro").FromTable(_nomeDaTabela);
        }
    }
}
