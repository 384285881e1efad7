/*
 * Adds a nullable boolean ConcatenarCodigoHistoricoCategoriaLancamento column to
 * ExtratoConfiguracao with a false default whose form depends on the database connection type;
 * Down drops that column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using Ninject;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220126093601, "Criacao de Campo [ConcatenarCodigoHistoricoCategoriaLancamento] na Tabela ExtratoConfiguracao")]
    public class _20220126093601_Criacao_do_Campo_Concatenar_Codigo_Historico_Categoria_Lancamento_na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        /// <summary>
        /// Down is declared before Up, but FluentMigrator calls each by its role, so the order here
        /// has no effect.
        /// </summary>
        public override void Down()
            => this.Delete.Column("ConcatenarCodigoHistoricoCategoriaLancamento")
                    .FromTable(_nomeDaTabela);

        public override void Up()
        {
            var TiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // If EhHana is true the default is the unquoted SQL literal false; otherwise it is the
            // integer 0, boxed as object to give both branches one type.
            var valorPadraoFalsoDependendoBanco = TiposDeConexaoComBancoDeDados.EhHana
                                                                                ? RawSql.Insert("false")
                                                                                : (object)0;

            this.Create.Column("ConcatenarCodigoHistoricoCategoriaLancamento")
                    .OnTable(_nomeDaTabela)
                    .AsBoolean()
                    .Nullable()
                    .WithDefaultValue(valorPadraoFalsoDependendoBanco);
        }
    }
}
