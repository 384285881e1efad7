/*
 * Migration that adds the boolean column EnviarEmAnexoDanfeXml to the prefixed TemplateEmail
 * table, and drops it again on rollback.
 */
#region Usings

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

#endregion Usings

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210211144155, "Criação de campo [EnviarEmAnexoDanfeXml] na tabela [TemplateEmail]")]
    public class _20210211144155_Criacao_De_Campo_Na_Tabela_TemplateEmail : Migration
    {
        /// <summary>
        /// Up and Down share this prefixed name, so the rollback targets the same table the column
        /// was added to.
        /// </summary>
        public readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // On HANA the default is written as the raw SQL literal false; other databases get the
            // integer 0.
            var defaultValue = tiposDeConexaoComBancoDeDados.EhHana
                ? RawSql.Insert("false")
                : (object) 0;

            Alter
                .Table(_nomeDaTabela)
                .AddColumn("EnviarEmAnexoDanfeXml").AsBoolean().WithDefaultValue(defaultValue);
        }

        public override void Down()
        {
            Delete
                .Column("EnviarEmAnexoDanfeXml")
                .FromTable(_nomeDaTabela);
        }
    }
}
