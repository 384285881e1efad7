/*
 * Adds a nullable DateTime column, DataReferenciaNota, to the prefixed BoletoComplemento table on
 * Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221215170725, "Criação do Campo [DataReferenciaNota] na Tabela BoletoComplemento")]
    public class _20221215170725_Criacao_Campo_DataReferenciaNota_Na_Tabela_BoletoComplemento : Migration
    {
        readonly private string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        public override void Up()
        {
            // This must run while the table is still named BoletoComplemento; its lower version
            // number places it before the rename to Pagamento, because FluentMigrator applies
            // migrations in ascending version order.
            Create.Column("DataReferenciaNota").OnTable(_nomeDaTabela).AsDateTime().Nullable();
        }
        public override void Down()
        {
            Delete.Column("DataReferenciaNota").FromTable(_nomeDaTabela);
        }
    }
}
