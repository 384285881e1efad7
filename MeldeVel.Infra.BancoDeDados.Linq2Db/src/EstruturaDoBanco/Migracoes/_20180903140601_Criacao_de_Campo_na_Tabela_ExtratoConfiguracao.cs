/*
 * Adds the nullable boolean column PermitirAlteracaoNoProcessamento to ExtratoConfiguracao and
 * drops it in Down. The column's false default is written as a literal chosen by the connection
 * type.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180903140601L, "Criacao de Campo [PermitirAlteracaoNoProcessamento] na Tabela ExtratoConfiguracao")]
    public class _20180903140601_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            // The connection type is resolved through DefaultKernelBaseForDb with this migration
            // passed in, and only its EhHana flag is read.
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA, RawSql keeps false as a bare SQL keyword. Other connections get 0 instead.
            var valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("PermitirAlteracaoNoProcessamento").OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable()
                .WithDefaultValue(valorPadraoDoCampo);
        }

        public override void Down()
        {
            Delete.Column("PermitirAlteracaoNoProcessamento").FromTable(_nomeDaTabela);
        }
    }
}
