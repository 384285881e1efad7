/*
 * Redefines the OccurrenceCode column of ReturnOfBankConfiguration as a nullable Unicode string of
 * up to 20 characters. Down is empty, so rolling back keeps the string type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220112150155, "Alteração do campo [OccurrenceCode] para tipo string na tabela ReturnOfBankConfiguration")]
    public class _20220112150155_Alteracao_Campo_na_Tabela_ReturnOfBankConfiguration : Migration
    {
        private readonly string _nomeDaTabela = "ReturnOfBankConfiguration".PrefixoDaCobranca();

        public override void Up()
        {
            // AsString gives a Unicode column type; the renegotiation files below use AsAnsiString
            // for a non-Unicode one.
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
