/*
 * Widens the UserName column of the BillOfExchangeHist billing table to a nullable string of up to
 * 50 characters, applied once by FluentMigrator under its version number.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220914173101, "Alteração do Campo [UserName] da Tabela BillOfExchangeHist de tamanho 20 para tamanho 50")]
    public class _20220914173101_Alteracao_Tamanho_Do_Campo_na_Tabela_IV_IB_BillOfExchangeHist : Migration
    {
        public readonly string _nomeDaTabela = "BillOfExchangeHist".PrefixoDaCobranca();

        public override void Up()
        {
            // Nullability is given again since AlterColumn replaces the full column definition.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("UserName").AsString(50).Nullable();
        }

        /// <summary>
        /// Empty, so a rollback leaves UserName at 50.
        /// </summary>
        public override void Down()
        {
        }
    }
}
