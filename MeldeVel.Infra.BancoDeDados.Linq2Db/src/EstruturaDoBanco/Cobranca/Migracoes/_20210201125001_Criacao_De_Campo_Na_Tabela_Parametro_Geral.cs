/*
 * Adds the boolean column ExibirSomenteTituloFilialUsuario, defaulting to false, to the prefixed
 * ParametrosGerais table, and Down removes it. Both directions check the schema first: Up creates
 * the column only when it is absent and Down deletes it only when it is present, so repeating
 * either step changes nothing.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210201125001, "Criação de Campo [ExibirSomenteTituloFilialUsuario] na Tabela Parâmetros Gerais")]
    public class _20210201125001_Criacao_De_Campo_Na_Tabela_Parametro_Geral : Migration
    {
        readonly string _nomeDaTabela = "ParametrosGerais".PrefixoDaCobranca();

        public override void Up()
        {
            var conexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // False is written as the raw SQL literal false on HANA and as the number 0 on other
            // databases.
            object InsertFalse = conexao.EhHana ? RawSql.Insert("false") : (object)0;

            // Without this existence check, creating the column on a database that already has it
            // would fail.
            if (!Schema.Table(_nomeDaTabela).Column("ExibirSomenteTituloFilialUsuario").Exists())
                Create.Column("ExibirSomenteTituloFilialUsuario")
                       .OnTable(_nomeDaTabela)
                       .AsBoolean()
                       .WithDefaultValue(InsertFalse);
        }

        public override void Down()
        {
            if (Schema.Table(_nomeDaTabela).Column("ExibirSomenteTituloFilialUsuario").Exists())
                Delete.Column("ExibirSomenteTituloFilialUsuario").FromTable(_nomeDaTabela);
        }
    }
}
