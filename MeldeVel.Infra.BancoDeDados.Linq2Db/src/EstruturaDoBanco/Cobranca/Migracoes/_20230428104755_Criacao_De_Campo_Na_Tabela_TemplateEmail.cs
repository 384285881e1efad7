/*
 * Adds an integer column TipoDeEnvio to the TemplateEmail table, whose name comes from
 * PrefixoDaCobranca, and drops it again on rollback. FluentMigrator places this step among the
 * others by the number in its Migration attribute.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230428104755, "Criação de campo [TipoDeEnvio] na tabela [TemplateEmail]")]
    public class _20230428104755_Criacao_De_Campo_Na_Tabela_TemplateEmail : Migration
    {
        public readonly string _nomeDaTabela = PrefixoDaCobranca("TemplateEmail");

        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("TipoDeEnvio")
                .AsInt32()
                .WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete
                .Column("TipoDeEnvio")
                .FromTable(_nomeDaTabela);
        }
    }
}
