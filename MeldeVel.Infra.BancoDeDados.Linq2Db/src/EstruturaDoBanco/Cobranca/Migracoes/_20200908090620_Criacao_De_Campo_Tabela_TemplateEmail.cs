/*
 * Adds a nullable boolean Inativo column with a false default to the prefixed TemplateEmail table,
 * and Down removes it.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200908090620, "Criação do campo [Inativo] tabela de [TemplateEmail]")]
    public class _20200908090620_Criacao_De_Campo_Tabela_TemplateEmail : Migration
    {
       public readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            var conexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // The connection type is resolved at run time: on HANA the default is the raw SQL
            // literal false, and on any other database it is the number 0.
            object InsertFalse = conexao.EhHana ? RawSql.Insert("false") : (object)0;

            Alter.Table(_nomeDaTabela)
               .AddColumn("Inativo").AsBoolean().Nullable()
               .WithDefaultValue(InsertFalse);

        }

        public override void Down()
        {
            Delete.Column("Inativo").FromTable(_nomeDaTabela);
        }
    }
}
