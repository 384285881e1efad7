/*
 * Adds a boolean EnviarEmAnexoXml column to TemplateEmail whose default depends on the database
 * kind; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220620140404, "Criação de campo [EnviarEmAnexoXml] na tabela [TemplateEmail]")]
    public class _20220620140404_Criacao_De_Campo_Enviar_Xml_Na_Tabela_TemplateEmail : Migration
    {
        public readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            // The connection type is resolved inside Up, so the choice is made each time the
            // migration runs against a given database.
            var tiposDeConexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // For HANA the default is the raw SQL literal false; for any other database it is 0.
            // Casting to object lets both branches of the conditional agree on a type.
            var defaultValue = tiposDeConexaoComBancoDeDados.EhHana ?
                (object)FluentMigrator.RawSql.Insert("false") :
                0;

            // Unlike the ParametrosGerais boolean, this column is not marked Nullable.
            Alter.Table(_nomeDaTabela)
                .AddColumn("EnviarEmAnexoXml")
                .AsBoolean()
                .WithDefaultValue(defaultValue);
        }

        public override void Down()
        {
            Delete.Column("EnviarEmAnexoXml")
                .FromTable(_nomeDaTabela);
        }
    }
}
