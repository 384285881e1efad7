/*
 * Widens the TokenApi column of the ContractBank billing table to a nullable string of up to 8000
 * characters, as a single FluentMigrator step keyed by its version number.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220726093310, "Alteração do Campo [TokenApi] da Tabela [ContractBank] de 4000 para o tamanho 8000")]
    public class _20220726093310_Alteracao_Campo_Na_Tabela_ContractBank : Migration
    {
        private static readonly string _nomeDaTabela = "ContractBank".PrefixoDaCobranca();

        public override void Up()
        {
            // AlterColumn replaces the column definition, so Nullable() is repeated to keep
            // existing null tokens valid.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("TokenApi").AsString(8000).Nullable();
        }

        /// <summary>
        /// Empty, so a rollback keeps the 8000 length.
        /// </summary>
        public override void Down()
        {
        }
    }
}
