/*
 * Adds a nullable boolean FiltrarPorContasParaDesconsiderar column to VisaoFluxo with a false
 * default, and Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230215184439, "Criação do Campo [FiltrarPorContasParaDesconsiderar] na Tabela VisaoFluxo")]
    public class _20230215184439_Criacao_De_Campo_Na_Tabela_VisaoFluxo : Migration
    {
        private readonly string _nomeDaTabela = "VisaoFluxo".PrefixoDeTabela();

        public override void Up()
        {
            var _tiposDeConexao = this.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>();
            // Hana takes the unquoted literal false through RawSql.Insert, while other engines get
            // 0. With a default set, existing rows can be filled with it even though the column
            // allows NULL.
            var _bool = _tiposDeConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("FiltrarPorContasParaDesconsiderar")
                   .OnTable(_nomeDaTabela)
                   .AsBoolean()
                   .Nullable()
                   .WithDefaultValue(_bool);
        }

        public override void Down()
        {
            Delete.Column("FiltrarPorContasParaDesconsiderar").FromTable(_nomeDaTabela);
        }
    }
}
