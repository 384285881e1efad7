/*
 * Redefines three text columns of CompanyLocal (MessageCustom, EmailMensagemNotaCustom and
 * EmailMensagemPixCustom) as nullable Unicode strings of up to 5000 characters each. Down is
 * empty, so a rollback keeps these definitions.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220111150825, "Alteracao no campo [MessageCustom, EmailMensagemNotaCustom, EmailMensagemPixCustom] da tabela CompanyLocal")]
    public class _20220221134601_Alteracao_Campo_na_Tabela_CompanyLocal : Migration
    {
        private readonly string _nomeDaTabela = "CompanyLocal".PrefixoDaCobranca();

        public override void Up()
        {
            // Each Alter.Column call becomes its own expression, and FluentMigrator runs them in
            // the order written; all three columns get the same definition.
            Alter.Column("MessageCustom")
                .OnTable(_nomeDaTabela)
                .AsString(5000)
                .Nullable();

            Alter.Column("EmailMensagemNotaCustom")
                .OnTable(_nomeDaTabela)
                .AsString(5000)
                .Nullable();

            Alter.Column("EmailMensagemPixCustom")
                .OnTable(_nomeDaTabela)
                .AsString(5000)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
