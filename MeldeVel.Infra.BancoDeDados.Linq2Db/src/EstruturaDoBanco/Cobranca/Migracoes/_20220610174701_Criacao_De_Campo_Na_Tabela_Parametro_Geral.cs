/*
 * Adds a nullable boolean HabilitarPropriedadeDados column to ParametrosGerais whose default is
 * written differently for each database kind; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220610174701, "Criação de Campo [HabilitarPropriedadeDados] na Tabela Parâmetros Gerais")]
    public class _20220610174701_Criacao_De_Campo_Na_Tabela_Parametro_Geral : Migration
    {
        private readonly string _nomeDaTabela = "ParametrosGerais".PrefixoDaCobranca();

        public override void Up()
        {
            // Resolve and ITiposDeConexaoComBancoDeDados come from the application; only their
            // EhHana flag is read here.
            var tiposDeConexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // With EhHana true, RawSql.Insert makes FluentMigrator emit the text false into the
            // SQL as written; otherwise the integer 0 is used. The object cast gives both branches
            // of the conditional one type, since RawSql and int share none.
            var defaultValue = tiposDeConexaoComBancoDeDados.EhHana ?
                (object)FluentMigrator.RawSql.Insert("false") :
                0;

            Create.Column("HabilitarPropriedadeDados")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .WithDefaultValue(defaultValue)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("HabilitarPropriedadeDados")
                .FromTable(_nomeDaTabela);
        }
    }
}
