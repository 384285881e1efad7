/*
 * Widens MessageCustom to 3500 characters and SubjectCustom to 500 in the prefixed CompanyLocal
 * table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
   
    [Migration(20201211093513, "Alteração do Tamanho dos campos [MessageCustom, SubjectCustom] na tabela CompanyLocal")]
    public class _20201211093513_Alteracao_Campo_na_Tabela_CompanyLocal : Migration
    {
        readonly string _nomeDaTabela = "CompanyLocal".PrefixoDaCobranca();

        public override void Up()
        {
            // These lengths match the ones given to EmailMensagemCustomizada and
            // EmailAssuntoCustomizado, and both columns keep accepting null.
            Alter.Column("MessageCustom")
                   .OnTable(_nomeDaTabela)
                   .AsString(3500)
                   .Nullable();

            Alter.Column("SubjectCustom")
                   .OnTable(_nomeDaTabela)
                   .AsString(500)
                   .Nullable();

        }

        public override void Down()
        {
        }
    }
}
