/*
 * Widens the Campo column of the LogCadastro billing table to a nullable string of up to 200
 * characters. FluentMigrator runs it once, ordered by the version number given in the attribute.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220722114501, "Alteração do Campo [Campo] da Tabela LogCastro de 100 para o tamanho 200")]
    public class _20220722114501_Alteracao_Tamanho_Do_Campo_Na_Tabela_LogCastro : Migration
    {
        private static readonly string _nomeDaTabela = "LogCadastro".PrefixoDaCobranca();

        public override void Up()
        {
            // AlterColumn restates the whole column definition, so Nullable() is given again next
            // to the new length.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("Campo").AsString(200).Nullable();
        }

        /// <summary>
        /// Empty, so a rollback leaves the column at 200.
        /// </summary>
        public override void Down()
        {
        }
    }
}
