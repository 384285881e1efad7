/*
 * Adds a nullable non-Unicode MoedaCodigo column of up to 4 characters to RenegociacaoParcela;
 * Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220302123655, "Criação campos [MoedaCodigo] na tabela de [RenegociacaoParcela]")]
    public class _20220302123655_Criacao_Campo_Na_Tabela_De_RenegociacaoParcela : Migration
    {
        /// <summary>
        /// Up and Down both read this name, so the column is added to and removed from the same
        /// prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = "RenegociacaoParcela".PrefixoDaCobranca();

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("MoedaCodigo").AsAnsiString(4).Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards every value stored in it since Up ran.
            Delete.Column("MoedaCodigo")
                .FromTable(_nomeDaTabela);
        }
    }
}
