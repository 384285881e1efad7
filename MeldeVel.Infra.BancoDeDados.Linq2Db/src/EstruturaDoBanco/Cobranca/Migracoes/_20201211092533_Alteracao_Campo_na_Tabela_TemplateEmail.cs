/*
 * Widens two columns of the prefixed TemplateEmail table: EmailMensagemCustomizada becomes 3500
 * characters and EmailAssuntoCustomizado becomes 500, and both stay nullable.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
   
    [Migration(20201211092533, "Alteração do Tamanho dos campos [EmailMensagemCustomizada, EmailAssuntoCustomizado] na tabela TemplateEmail")]
    public class _20201211092533_Alteracao_Campo_na_Tabela_TemplateEmail : Migration
    {
        readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            // Altering a column states its whole definition, so nullability is given again
            // alongside the new length.
            Alter.Column("EmailMensagemCustomizada")
                   .OnTable(_nomeDaTabela)
                   .AsString(3500)
                   .Nullable();

            Alter.Column("EmailAssuntoCustomizado")
                   .OnTable(_nomeDaTabela)
                   .AsString(500)
                   .Nullable();

        }

        public override void Down()
        {
        }
    }
}
