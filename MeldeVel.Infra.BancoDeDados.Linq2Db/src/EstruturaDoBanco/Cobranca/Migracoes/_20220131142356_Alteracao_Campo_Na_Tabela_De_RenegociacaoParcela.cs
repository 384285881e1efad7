/*
 * Resizes the FormaDePagamento column of RenegociacaoParcela to a nullable non-Unicode string of
 * up to 25 characters. Down is empty, so a rollback keeps this size.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220131142356, "Alteração do tamanho do campo [FormaDePagamento] na tabela de [RenegociacaoParcela]")]
    public class _20220131142356_Alteracao_Campo_Na_Tabela_De_RenegociacaoParcela : Migration
    {
        private readonly string _nomeDaTabela = "RenegociacaoParcela".PrefixoDaCobranca();

        public override void Up()
        {
            // Alter.Table(...).AlterColumn gives the same redefinition as
            // Alter.Column(...).OnTable(...); AsAnsiString maps to a single-byte character type.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("FormaDePagamento")
                .AsAnsiString(25)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
