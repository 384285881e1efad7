/*
 * Resizes the CodigoFormaDePgto column of RenegociacaoProposta to a nullable non-Unicode string of
 * up to 25 characters. Down is empty, so this size stays after a rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220131142933, "Alteração do tamanho do campo [CodigoFormaDePgto] na tabela de [RenegociacaoProposta]")]
    public class _20220131142933_Alteracao_Campo_Na_Tabela_De_RenegociacaoProposta : Migration
    {
        private readonly string _nomeDaTabela = "RenegociacaoProposta".PrefixoDaCobranca();

        public override void Up()
        {
            // Existing values longer than 25 characters would stop the database from applying this
            // change.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("CodigoFormaDePgto")
                .AsAnsiString(25)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
