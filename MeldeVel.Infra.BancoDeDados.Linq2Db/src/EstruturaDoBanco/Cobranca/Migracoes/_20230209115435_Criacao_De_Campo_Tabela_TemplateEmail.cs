/*
 * Adds EmailQueryCustomizada, a nullable Unicode string of up to 4000 characters, to the prefixed
 * TemplateEmail table, and drops it on Down.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20230209115435, "Criação do campo [EmailQueryCustomizada] tabela de [TemplateEmail]")]
    public class _20230209115435_Criacao_De_Campo_Tabela_TemplateEmail : Migration
    {
        public readonly string _nomeDaTabela = PrefixoDaCobranca("TemplateEmail");

        public override void Up()
        {
            // AsString maps to a Unicode type, unlike the AsAnsiString columns in the other
            // migrations here.
            Alter.Table(_nomeDaTabela)
                .AddColumn("EmailQueryCustomizada").AsString(4000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("EmailQueryCustomizada").FromTable(_nomeDaTabela);
        }
    }
}
