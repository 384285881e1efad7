/*
 * Widens the PrjCode column of the ContractBank table, whose name goes through PrefixoDaCobranca,
 * to a nullable Unicode string of up to 20 characters when FluentMigrator applies version
 * 20220111150825. Down is empty, so a rollback keeps the wider column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220111150825, "Alteracao no campo da tabela ContractBank de tamanho 8 para tamanho 20")]
    internal class _20220111150825_Alteracao_Campo_na_Tabela_IV_IB_ContractBank : Migration
    {
        private readonly string _nomeDaTabela = "ContractBank".PrefixoDaCobranca();

        public override void Up()
        {
            Alter.Column("PrjCode")
                .OnTable(_nomeDaTabela)
                .AsString(20)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
