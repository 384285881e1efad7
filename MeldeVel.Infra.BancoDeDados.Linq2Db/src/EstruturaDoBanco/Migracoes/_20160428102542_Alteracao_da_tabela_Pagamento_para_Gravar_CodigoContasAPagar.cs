/*
 * Adds a nullable integer column, CodigoDoContasAPagar, to the payment table, reusing the table
 * name exposed by the migration that created it so that both refer to the same table.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160428102542)]
    public class _20160428102542_Alteracao_da_tabela_Pagamento_para_Gravar_CodigoContasAPagar : Migration
    {
        public override void Up()
        {
            Alter.Table(_201503161402_Criacao_da_Tabela_de_Pagamento.PagamentoTable)
                .AddColumn("CodigoDoContasAPagar").AsInt32().Nullable();
        }

        public override void Down()
        {

        }
    }
}
