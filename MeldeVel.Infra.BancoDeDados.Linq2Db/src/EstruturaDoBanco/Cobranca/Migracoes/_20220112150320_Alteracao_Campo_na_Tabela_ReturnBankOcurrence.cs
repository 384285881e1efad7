/*
 * Redefines the OccurrenceCode column of ReturnBankOcurrence as a nullable Unicode string of up to
 * 20 characters. Down is empty, so a rollback leaves the column as Up left it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220112150320, "Alteração do campo [OccurrenceCode] para tipo string na tabela ReturnBankOcurrence")]
    public class _20220112150320_Alteracao_Campo_na_Tabela_ReturnBankOcurrence : Migration
    {
        private readonly string _nomeDaTabela = "ReturnBankOcurrence".PrefixoDaCobranca();

        public override void Up()
        {
            // Values already in the column must convert to text of at most 20 characters for the
            // alter to succeed.
            Alter.Column("OccurrenceCode")
                .OnTable(_nomeDaTabela)
                .AsString(20)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
