/*
 * Adds a recurring-send flag and a nullable interval in days to the TemplateEmail billing table.
 * Up first asks the connection-type service which database is in use, so that the flag's default
 * is written in a form that database accepts. Down drops both columns.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using MeldeVel.Dominio.ContextoDaAplicacao;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220915163855, "Criação de campo [EnvioRecorrente, DiasItervaloEnvioRecorrente] na tabela [TemplateEmail]")]
    public class _20220915163855_Criacao_De_Campo_Na_Tabela_TemplateEmail : Migration
    {
        public readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            ITiposDeConexaoComBancoDeDados tiposDeConexao = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // On HANA the default goes into the DDL as the raw literal false. Elsewhere the number
            // 0 is used, so existing rows get false either way.
            object valorFalso = tiposDeConexao.EhHana ? RawSql.Insert("false") : 0;

            // Both columns are added in one Alter chain, and the interval stays null when no value
            // is given.
            Alter.Table(_nomeDaTabela).AddColumn("EnvioRecorrente").AsBoolean().WithDefaultValue(valorFalso)
                .AddColumn("DiasItervaloEnvioRecorrente").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Each column is dropped by its own expression, in the reverse of the order they were
            // added.
            Delete.Column("EnvioRecorrente").FromTable(_nomeDaTabela);

            Delete.Column("DiasItervaloEnvioRecorrente").FromTable(_nomeDaTabela);
        }
    }
}
