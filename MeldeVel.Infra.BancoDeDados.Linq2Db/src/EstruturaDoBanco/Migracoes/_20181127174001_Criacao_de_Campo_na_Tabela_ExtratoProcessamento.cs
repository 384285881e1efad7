/*
 * Adds a nullable boolean ErroDeProcessamento column to the statement-processing table, with a
 * default chosen per database, and removes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{   
    [Migration(
        version: 20181127174001,
        description: "Criação do Campo [ErroDeProcessamento] na Tabela ExtratoProcessamento"
    )]
    public class _20181127174001_Criacao_de_Campo_na_Tabela_ExtratoProcessamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamento");        
        public override void Up()
        {
            // This is resolved when Up runs, because the default depends on the target database.
            var tiposDeConexao = DefaultKernelBaseForDb.Resolve<MeldeVel.Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);

            // On HANA the default is the raw SQL literal false, written unquoted. Otherwise it is
            // the number 0.
            var valorDefault = tiposDeConexao.EhHana ? RawSql.Insert("false") : (object) 0;

            Create.Column("ErroDeProcessamento").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorDefault);
        }

        public override void Down()
        {
            Delete.Column("ErroDeProcessamento").FromTable(_nomeDaTabela);
        }
    }
}
