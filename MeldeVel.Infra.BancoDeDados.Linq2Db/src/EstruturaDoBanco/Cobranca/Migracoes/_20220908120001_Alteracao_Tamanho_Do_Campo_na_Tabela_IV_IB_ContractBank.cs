/*
 * Widens the PrjCode column of the ContractBank billing table to a nullable string of up to 20
 * characters. It runs once, in version-number order, after the other ContractBank change.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220908120001, "Alteração do Campo [PrjCode] da Tabela ContractBank de tamanho 8 para tamanho 20")]
    public class _20220908120001_Alteracao_Tamanho_Do_Campo_na_Tabela_IV_IB_ContractBank : Migration
    {
        /// <summary>
        /// Instance field built when the migration object is created and read by Up.
        /// </summary>
        public readonly string _nomeDaTabela = "ContractBank".PrefixoDaCobranca();

        public override void Up()
        {
            // Nullable() is restated because AlterColumn redefines the column as a whole.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("PrjCode").AsString(20).Nullable();
        }

        public override void Down()
        {
        }
    }
}
