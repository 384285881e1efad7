/*
 * Applies the same widening of LogCadastro's Campo column to a nullable 200-character string. Its
 * later version number makes FluentMigrator run it as its own step after 20220722114501.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220725144801, "Alteração do Campo [Campo] da Tabela LogCastro de 100 para o tamanho 200")]
    public class _20220725144801_Alteracao_Tamanho_Do_Campo_Na_Tabela_LogCastro : Migration
    {
        private static readonly string _nomeDaTabela = "LogCadastro".PrefixoDaCobranca();

        public override void Up()
        {
            // The full definition is restated, so the column keeps accepting nulls.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("Campo").AsString(200).Nullable();
        }

        /// <summary>
        /// Empty, so a rollback leaves the length unchanged.
        /// </summary>
        public override void Down()
        {
        }
    }
}
