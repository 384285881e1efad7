/*
 * Adds a nullable boolean column to the prefixed VisaoFluxo table with a database-dependent false
 * default. Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds the flow view's FiltrarPorTipoDeDocumento (mapped on VisaoFluxo), off for the views that exist, as
    /// _20230215184439 adds FiltrarPorContasParaDesconsiderar.
    /// </summary>
    [Migration(20240516160201, "Criação do Campo [FiltrarPorTipoDeDocumento] na Tabela VisaoFluxo")]
    public class _20240516160201_Criacao_Campo_FiltrarPorTipoDeDocumento_Na_Tabela_VisaoFluxo : Migration
    {
        /// <summary>
        /// The name is prefixed through the same string extension the other migrations use.
        /// </summary>
        private readonly string _nomeDaTabela = "VisaoFluxo".PrefixoDeTabela();

        public override void Up()
        {
            // The connection kinds are resolved through the migration itself, as in the
            // ExtratoConfiguracao migration, to pick the literal for the default.
            var _tiposDeConexao = this.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>();
            // The cast to object gives both branches of the conditional one type. RawSql keeps the
            // literal unquoted in the generated SQL.
            var _bool = _tiposDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("FiltrarPorTipoDeDocumento")
                   .OnTable(_nomeDaTabela)
                   .AsBoolean()
                   .Nullable()
                   .WithDefaultValue(_bool);
        }

        public override void Down()
        {
            Delete.Column("FiltrarPorTipoDeDocumento").FromTable(_nomeDaTabela);
        }
    }
}
