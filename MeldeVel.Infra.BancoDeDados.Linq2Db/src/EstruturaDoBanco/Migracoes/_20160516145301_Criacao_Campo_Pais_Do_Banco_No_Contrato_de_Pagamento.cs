/*
 * Adds a nullable PaisDoBanco column of up to four characters to the contract table, and drops it
 * in Down. The table name comes from the earlier contract-creation migration.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes._20151012104243_Criar_tabela_de_Contrato;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20160516145301, TransactionBehavior.Default)]
public class _20160516145301_Criacao_Campo_Pais_Do_Banco_No_Contrato_de_Pagamento :
    Migration
{
    public override void Down()
    {
        Delete.Column("PaisDoBanco").FromTable(TabelaDeContrato);
    }

    public override void Up()
    {
        // Nullable, so existing contracts stay valid without a value.
        Alter.Table(TabelaDeContrato)
            .AddColumn("PaisDoBanco").AsString(4).Nullable();
    }
}
