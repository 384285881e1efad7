/*
 * Adds an Int16 TipoDeBoleto column with a default of 0 to IV_IB_PagamentosDaOrdemDePagamento, and
 * Down drops it again.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using FluentMigrator;

    [Migration(20160816160031, "Criação do Campo[] na tabela Pagamentos da Ordem de Pagamento")]
    public class _20160816160031_Criacao_Campo_Tabela_PagamentoDaOrdemPagamento : Migration
    {
        public override void Up()
        {
            Alter.Table("IV_IB_PagamentosDaOrdemDePagamento")
                .AddColumn("TipoDeBoleto")
                .AsInt16()
                .WithDefaultValue(0)
            ;
        }

        public override void Down()
        {
            Delete.Column("TipoDeBoleto").FromTable("IV_IB_PagamentosDaOrdemDePagamento");
        }
    }
}
